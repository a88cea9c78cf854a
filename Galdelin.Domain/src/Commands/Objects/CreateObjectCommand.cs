/*
 * Command carrying the fields of a new object for a bool-returning handler: name, type, alarm and
 * invoice owners, comments and dynamic metadata.
 */
using Galdelin.Domain.Requests.Objects;
using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    public class CreateObjectCommand : BaseCommand, IRequest<bool>
    {
        public string Name { get; set; }

        public Guid ObjectTypeId { get; set; }

        public Guid AlarmOwnerId { get; set; }

        public Guid InvoiceOwnerId { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is not null when no metadata is given.
        /// </summary>
        public IList<DynamicFieldValue> Metadata { get; set; } = new List<DynamicFieldValue>();

        public bool? IsWorkingHoursOverriden { get; set; } = false;

        public bool? HasCustomAlarmConfiguration { get; set; } = false;

        public CreateObjectCommand(string issuedBy)
            : base(issuedBy)
        { }
        /// <summary>
        /// Message id is the CommandId, so each create gets its own id.
        /// </summary>
        public override string MessageId => CommandId.ToString();

        /// <summary>
        /// There is no object id yet, so routing uses the CommandId that BaseCommand sets at
        /// construction.
        /// </summary>
        public override string RoutingKey => CommandId.ToString();
    }
}
