namespace Galdelin.Domain.Commands.Objects
{
    /// <summary>
    /// Activates a tracked object by UniqueId.
    /// </summary>
    public class ActivateObjectCommand : BaseActivateCommand
    {
        public ActivateObjectCommand(string issuedBy)
            : base(issuedBy)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivateObjectCommand" /> class.
        /// </summary>
        public ActivateObjectCommand()
            : base(string.Empty)
        { }
    }
}
