/*
 * Reuses every create field and the per-read GUID message id, but routes by UniqueId instead of
 * Iccid.
 */
namespace Galdelin.Domain.Commands.SimCards
{
    public class UpdateSimCardCommand : CreateSimCardCommand, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public UpdateSimCardCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string RoutingKey => UniqueId.ToString();
    }
}
