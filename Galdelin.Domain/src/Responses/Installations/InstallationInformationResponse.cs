/*
 * Carries one recorded installation field value, linking installation and field ids with label,
 * optional value and information type.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Installations
{
    public class InstallationInformationResponse
    {
        public Guid InstallationUniqueId { get; set; }
        public Guid FieldUniqueId { get; set; }
        public string FieldLabel { get; set; } = null!;
        public string? Value { get; set; }
        public EInstallationInfoType InformationType { get; set; }
    }
}
