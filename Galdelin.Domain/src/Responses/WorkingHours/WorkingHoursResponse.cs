/*
 * One day's working period, with start and end times read and written through TimeSpanConverter;
 * nothing checks that EndTime comes after StartTime.
 */
using System;
using System.Text.Json.Serialization;
using Galdelin.Domain.Converters;

namespace Galdelin.Domain.Responses.WorkingHours;

public class WorkingHoursResponse
{
    public DayOfWeek DayOfWeek { get; set; }
    
    [JsonConverter(typeof(TimeSpanConverter))]
    public TimeSpan StartTime { get; set; }
    
    [JsonConverter(typeof(TimeSpanConverter))]
    public TimeSpan EndTime { get; set; }
}
