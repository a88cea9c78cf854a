/*
 * Input for creating an object of a given type, with alarm and invoice owners and dynamic field
 * values.
 */
namespace Galdelin.Domain.Requests.Objects
{
    public class CreateObjectRequest : BaseRequest
    {
        public string Name { get; set; }
        public Guid ObjectTypeId { get; set; }
        public Guid AlarmOwnerId { get; set; }
        public Guid InvoiceOwnerId { get; set; }
        /// <summary>
        /// Starts empty rather than null, so a body without Metadata gives an empty list.
        /// </summary>
        public IList<DynamicFieldValue> Metadata { get; set; } = new List<DynamicFieldValue>();

        public Guid? UniqueId { get; set; }

        public bool? IsWorkingHoursOverriden { get; set; } = false;

        public bool? HasCustomAlarmConfiguration { get; set; } = false;
    }
}
