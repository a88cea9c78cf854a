namespace Galdelin.Domain.Commands
{
    /// <summary>
    /// Base command class.
    /// </summary>
    public abstract class BaseCommand
    {
        /// <summary>
        /// A fresh CommandId is drawn per instance unless a deserializer sets it.
        /// </summary>
        public Guid CommandId { get; set; } = Guid.NewGuid();

        protected BaseCommand(string issuedBy)
        {
            // Stamped in UTC when constructed, so a deserialized command keeps the value it was
            // sent with only if the setter runs afterwards.
            IssuedDate = DateTime.UtcNow;
            IssuedBy = issuedBy;
        }

        /// <summary>
        /// Gets or sets the command creation date in UTC.
        /// </summary>
        public DateTime IssuedDate { get; set; }

        /// <summary>
        /// Gets or sets a way to track who created the command.
        /// </summary>
        public string IssuedBy { get; set; }

        /// <summary>
        /// Gets a value indicating whether the command has been retried.
        /// </summary>
        public bool IsRetry { get; set; }

        public int? RetryCount { get; set; }

        public int? MaxRetries { get; set; }

        /// <summary>
        /// Runtime type name, so subclasses report their own name, e.g. "CreateUserCommand".
        /// </summary>
        public string CommandName => GetType().Name;

        /// <summary>
        /// Null unless a subclass overrides it.
        /// </summary>
        public virtual string RoutingKey => null;

        /// <summary>
        /// Each subclass must choose its message id; many use a new Guid on every read.
        /// </summary>
        public abstract string MessageId { get; }
    }
}
