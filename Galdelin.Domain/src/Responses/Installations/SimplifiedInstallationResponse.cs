/*
 * Returns the lightweight installation form, with simplified account, device type, device, object
 * type, object and whitelabel in place of the full ones. It keeps the same status, step, comment
 * and previous-link fields as the full form. No service is included.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Installations
{
    public class SimplifiedInstallationResponse : BaseResponse, IHasUniqueId
    {
        /// <summary>
        /// Starts empty, like the full installation form, so adding values needs no null check.
        /// </summary>
        public IList<InstallationInformationResponse> InstallationInformation { get; set; } = new List<InstallationInformationResponse>();
        public string Name { get; set; } = null!;
        public Guid UniqueId { get; set; }
        public Guid UserId { get; set; }
        public string? CurrentStep { get; set; }
        /// <summary>
        /// These simplified nested responses have no initializers and stay null until assigned.
        /// </summary>
        public SimplifiedAccountResponse Account { get; set; }
        public SimplifiedDeviceTypeResponse DeviceType { get; set; }
        public SimplifiedDeviceResponse Device { get; set; }
        public SimplifiedObjectTypeResponse ObjectType { get; set; }
        public SimplifiedObjectResponse Object { get; set; }
        public string? Comments { get; set; }
        public EInstallationStatus Status { get; set; }
        public EInstallationType InstallationType { get; set; }
        /// <summary>
        /// Null when this installation has no earlier device or installation linked.
        /// </summary>
        public Guid? PreviousDeviceId { get; set; }
        public Guid? PreviousInstallationId { get; set; }
        public SimplifiedAccountResponse WhiteLabel { get; set; }
        /// <summary>
        /// Optional contact details for a new account; all three stay null when none is given.
        /// </summary>
        public string? NewAccountName { get; set; }
        public string? NewAccountEmail { get; set; }
        public string? NewAccountPhone { get; set; }
    }
}
