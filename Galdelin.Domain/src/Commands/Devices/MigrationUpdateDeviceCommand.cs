/*
 * Device update command that also carries a list of dynamic field values as metadata.
 */
using Galdelin.Domain.Requests.Objects;

namespace Galdelin.Domain.Commands.Devices;

public class MigrationUpdateDeviceCommand : UpdateDeviceCommand
{
    public MigrationUpdateDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    public IList<DynamicFieldValue> Metadata { get; set; }
}
