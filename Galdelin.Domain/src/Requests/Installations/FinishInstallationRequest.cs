/*
 * Closes the installation named by UniqueId with comments; the status defaults to COMPLETED unless
 * another is given.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Installations;

public class FinishInstallationRequest : BaseRequest
{
    public string Comments { get; set; }
    public Guid UniqueId { get; set; }
    public EInstallationStatus InstallationStatus { get; set; } = EInstallationStatus.COMPLETED;
}
