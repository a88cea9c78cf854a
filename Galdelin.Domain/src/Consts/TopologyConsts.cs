namespace Galdelin.Domain.Consts;

/// <summary>
/// Exchange names for <see cref="Commands.Attributes.TopologyAttribute"/>.
/// </summary>
public static class TopologyConsts
{
    public const string CorePrimaryExchange = "core-primary-exchange";
}
