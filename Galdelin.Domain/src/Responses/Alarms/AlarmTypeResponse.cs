/*
 * Extends the simplified alarm type with filters that start empty and a nullable OnlyForObjects
 * flag; each filter is an id and a name.
 */
namespace Galdelin.Domain.Responses.Alarms;

public class AlarmTypeResponse : SimplifiedAlarmTypeResponse, IHasUniqueId
{
    public bool? OnlyForObjects { get; set; }
    public IList<OptionalFilterResponse> OptionalFilters { get; set; } = [];
}

public class OptionalFilterResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
}
