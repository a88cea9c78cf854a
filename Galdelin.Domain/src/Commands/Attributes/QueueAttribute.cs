namespace Galdelin.Domain.Commands.Attributes;

/// <summary>
/// Names one queue bound to a command's exchange; a command that fans out carries one per queue.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
public sealed class QueueAttribute : Attribute
{
    public QueueAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
