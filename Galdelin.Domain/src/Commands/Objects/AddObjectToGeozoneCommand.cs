/*
 * Command asking a MediatR handler, which returns a nullable long, to record that an object
 * entered a geozone, with the reported location, time and reporting device.
 */
using Galdelin.Domain.Data.Location;
using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    public class AddObjectToGeozoneCommand : BaseCommand, IRequest<long?>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid GeozoneUniqueId { get; set; }

        /// <summary>
        /// The ticks of LastSeen are part of MessageId, so the same object, zone and LastSeen
        /// always give the same id.
        /// </summary>
        public DateTime LastSeen { get; set; }

        public LocationInfo ReportedLocation { get; set; }

        public Guid ReportingDevice { get; set; }

        public AddObjectToGeozoneCommand()
            : base(string.Empty)
        { }

        public AddObjectToGeozoneCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        /// <summary>
        /// Message id combines the object's UniqueId, the geozone and the time of the entry.
        /// </summary>
        public override string MessageId => $"{UniqueId}:{GeozoneUniqueId}:{LastSeen.Ticks}";

        /// <summary>
        /// All geozone-entry commands for one object share this routing key.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
