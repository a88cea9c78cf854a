/*
 * Pairs an alarm type with support and enable flags and its optional filters.
 */
namespace Galdelin.Domain.Responses.Alarms;

public class AlarmTypeConfigurationResponse
{
    public AlarmTypeResponse AlarmType { get; set; }
    public bool IsSupported { get; set; }
    public bool IsEnabled { get; set; }
    public IList<OptionalFilterResponse> OptionalFilters { get; set; }
}
