namespace Galdelin.Domain.Commands.Attributes;

/// <summary>
/// Names the exchange that a command is published to.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class TopologyAttribute : Attribute
{
    public TopologyAttribute(string exchange)
    {
        Exchange = exchange;
    }

    public string Exchange { get; }
}
