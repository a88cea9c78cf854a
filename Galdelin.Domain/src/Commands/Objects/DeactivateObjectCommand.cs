
namespace Galdelin.Domain.Commands.Objects
{
    /// <summary>
    /// Deactivates a tracked object by UniqueId.
    /// </summary>
    public class DeactivateObjectCommand : BaseDeactivateCommand
    {
        public DeactivateObjectCommand(string issuedBy)
            : base(issuedBy)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeactivateObjectCommand" /> class.
        /// </summary>
        public DeactivateObjectCommand()
            : base(string.Empty)
        { }
    }
}
