/*
 * Checks the JSON converter for TimeSpan through the StartTime and EndTime of WorkingHoursInfo. A
 * time is written as hours and minutes and reads back unchanged, and text that is not a time reads
 * as zero instead of failing.
 */
using System.Text.Json;
using Galdelin.Domain.WorkingHours;

namespace Galdelin.Domain.Tests;

/// <summary>
/// TimeSpanConverter, through the working hours it is declared on.
/// </summary>
public class TimeSpanConverterTests
{
    [Fact]
    public void WorkingHours_WriteAsHoursAndMinutesAndReadBack()
    {
        var schedule = new WorkingHoursScheduleInfo
        {
            WorkingHoursSchedule = [new WorkingHoursInfo { DayOfWeek = DayOfWeek.Monday, StartTime = new TimeSpan(8, 30, 0), EndTime = new TimeSpan(17, 0, 0) }]
        };

        var json = JsonSerializer.Serialize(schedule);
        var read = JsonSerializer.Deserialize<WorkingHoursScheduleInfo>(json)!.WorkingHoursSchedule.Single();

        // 8 h 30 min is written as "08:30" and 17 h as "17:00": the hours are zero-padded and no
        // seconds are written.
        Assert.Contains("\"StartTime\":\"08:30\",\"EndTime\":\"17:00\"", json);
        Assert.Equal(new TimeSpan(8, 30, 0), read.StartTime);
        Assert.Equal(new TimeSpan(17, 0, 0), read.EndTime);
    }

    [Fact]
    public void UnreadableTime_ReadsAsMidnight()
    {
        var read = JsonSerializer.Deserialize<WorkingHoursInfo>("""{"StartTime":"half past eight","EndTime":"17:00"}""")!;

        Assert.Equal(TimeSpan.Zero, read.StartTime);
        Assert.Equal(new TimeSpan(17, 0, 0), read.EndTime);
    }
}
