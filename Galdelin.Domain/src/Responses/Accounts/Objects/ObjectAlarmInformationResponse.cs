/*
 * Reports an object's effective alarm configuration, alongside nullable flags for whether its
 * group or the object itself has a custom configuration.
 */
using Galdelin.Domain.Responses.Alarms;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public class ObjectAlarmInformationResponse
{
    public bool? GroupHasCustomAlarmConfiguration { get; set; }
    public bool? ObjectHasCustomAlarmConfiguration { get; set; }

    public IList<AlarmTypeConfigurationResponse> EffectiveConfiguration { get; set; }
}
