using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    /// <summary>
    /// Turns an object's away mode on or off per Enabled.
    /// </summary>
    public class EnableObjectAwayModeCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        /// <summary>
        /// Gets or sets the unique id of the object.
        /// </summary>
        public Guid UniqueId { get; set; }

        public Guid AccountId { get; set; }

        public bool Enabled { get; set; }

        public EnableObjectAwayModeCommand()
            : base(string.Empty)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnableObjectAwayModeCommand" /> class.
        /// </summary>
        public EnableObjectAwayModeCommand(string issuedBy)
            : base(issuedBy)
        {

        }

        /// <summary>
        /// A new Guid on every read of MessageId.
        /// </summary>
        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Routed by the object's UniqueId, so away-mode changes for one object share a route.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
