using System.Text.Json;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Mappers.Objects;
using Galdelin.Domain.PII;
using Galdelin.Domain.WorkingHours;

// Each PII encoder: what is stored, and what reads back (a hash cannot be read back).
IPiiEncoder[] encoders = [new PiiAsPlainText(), new PiiAsAes128(Convert.ToBase64String(new byte[16])), new PiiAsSha256()];
foreach (var encoder in encoders)
{
    var stored = encoder.ToSystemString("Jan Jansen");
    string decoded;
    try { decoded = encoder.ToPiiString(stored); }
    catch (NotSupportedException) { decoded = "(one-way, not decodable)"; }
    Console.WriteLine($"{encoder.GetType().Name}: stored {stored} -> read {decoded}");
}

// Working hours go through TimeSpanConverter as hh:mm text.
var schedule = new WorkingHoursScheduleInfo
{
    WorkingHoursSchedule = [new WorkingHoursInfo { DayOfWeek = DayOfWeek.Monday, StartTime = new TimeSpan(8, 30, 0), EndTime = new TimeSpan(17, 0, 0) }]
};
var json = JsonSerializer.Serialize(schedule);
var monday = JsonSerializer.Deserialize<WorkingHoursScheduleInfo>(json)!.WorkingHoursSchedule[0];
Console.WriteLine($"Working hours written: {json}");
Console.WriteLine($"Working hours read: {monday.DayOfWeek} {monday.StartTime}-{monday.EndTime}");

// A vehicle with its ignition off, still moving at 12 km/h.
Console.WriteLine($"Icon: {ObjectIconMapper.MapIcon("icons/car.png", [EDeviceType.GALDELIN_I], ignitionOn: false, lastReportedSpeed: 12).ToString()}");
