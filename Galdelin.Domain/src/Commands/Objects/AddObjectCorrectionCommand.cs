using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    /// <summary>
    /// The add object correction command.
    /// </summary>
    public class AddObjectCorrectionCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        /// <summary>
        /// Gets or sets the new mileage of the object.
        /// </summary>
        public int NewMileage { get; set; }

        /// <summary>
        /// Gets or sets the correction date.
        /// </summary>
        public DateTime CorrectionDate { get; set; }

        /// <summary>
        /// Routing key, so corrections for one object share a route.
        /// </summary>
        public Guid UniqueId { get; set; }

        public Guid? AccountId { get; set; }

        /// <summary>
        /// Parameterless form leaves IssuedBy empty.
        /// </summary>
        public AddObjectCorrectionCommand()
            : base(string.Empty)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddObjectCorrectionCommand"/> class.
        /// </summary>
        public AddObjectCorrectionCommand(string issuedBy)
            : base(issuedBy)
        {

        }

        /// <summary>
        /// A new Guid on every read of MessageId.
        /// </summary>
        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => UniqueId.ToString();
    }
}
