/*
 * Defines the settings for one alarm type and a wrapper that lists them, which
 * UpdateAccountRequest embeds.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class AlarmConfigurationInfo
{
    public Guid UniqueId { get; set; }
    public IList<Guid>? OptionalFilters { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsSupported { get; set; }
}

public class AlarmConfigurations
{
    /// <summary>
    /// The collection expression starts the list empty rather than null.
    /// </summary>
    public IList<AlarmConfigurationInfo> Alarms { get; set; } = [];
}
