/*
 * Holds the same day and converter-bound start and end times as WorkingHoursResponse, plus a
 * nullable int Id that stays null when not supplied.
 */
using System;
using System.Text.Json.Serialization;
using Galdelin.Domain.Converters;

namespace Galdelin.Domain.WorkingHours;

public class WorkingHoursInfo
{
    public int? Id { get; set; }
    
    public DayOfWeek DayOfWeek { get; set; }
    
    [JsonConverter(typeof(TimeSpanConverter))]
    public TimeSpan StartTime { get; set; }
    
    [JsonConverter(typeof(TimeSpanConverter))]
    public TimeSpan EndTime { get; set; }
}
