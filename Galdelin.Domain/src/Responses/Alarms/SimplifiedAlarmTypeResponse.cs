/*
 * The smallest alarm type shape: a UniqueId and a Name.
 */
namespace Galdelin.Domain.Responses.Alarms;

public class SimplifiedAlarmTypeResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
}
