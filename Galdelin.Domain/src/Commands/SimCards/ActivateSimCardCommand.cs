namespace Galdelin.Domain.Commands.SimCards
{
    /// <summary>
    /// The activate sim card command.
    /// </summary>
    public class ActivateSimCardCommand : BaseActivateCommand
    {
        public ActivateSimCardCommand(string issuedBy)
            : base(issuedBy)
        { }

        /// <summary>
        /// Parameterless form leaves IssuedBy empty, e.g. for deserialization.
        /// </summary>
        public ActivateSimCardCommand()
            : base(string.Empty)
        { }
    }
}
