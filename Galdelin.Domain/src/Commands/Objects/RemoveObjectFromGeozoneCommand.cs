using Galdelin.Domain.Data.Location;
using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    /// <summary>
    /// Records an object leaving a geozone; the handler returns a nullable long.
    /// </summary>
    public class RemoveObjectFromGeozoneCommand : BaseCommand, IRequest<long?>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid GeozoneUniqueId { get; set; }

        public LocationInfo ReportedLocation { get; set; }

        public Guid ReportingDevice { get; set; }

        public RemoveObjectFromGeozoneCommand()
            : base(string.Empty)
        { }

        public RemoveObjectFromGeozoneCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        /// <summary>
        /// Message id is the CommandId, so each exit of an object has its own id.
        /// </summary>
        public override string MessageId => CommandId.ToString();

        public override string RoutingKey => UniqueId.ToString();
    }
}
