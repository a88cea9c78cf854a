/*
 * Returns a full installation: its recorded information values and the full account, device type,
 * device, object type, object and service it involves. It also holds status, type, current step
 * and comments. Links to a previous device and installation are nullable ids. Optional new-account
 * details and a whitelabel account complete it.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Objects;
using Galdelin.Domain.Responses.Services;

namespace Galdelin.Domain.Responses.Installations
{
    public class InstallationResponse : BaseResponse, IHasUniqueId
    {
        /// <summary>
        /// Starts empty so callers can add values without a null check.
        /// </summary>
        public IList<InstallationInformationResponse> InstallationInformation { get; set; } = new List<InstallationInformationResponse>();
        public string Name { get; set; } = null!;
        public Guid UniqueId { get; set; }
        public Guid UserId { get; set; }
        public string? CurrentStep { get; set; }
        /// <summary>
        /// These nested responses have no initializers and stay null until a mapper assigns them.
        /// </summary>
        public AccountResponse Account { get; set; }
        public DeviceTypeResponse DeviceType { get; set; }
        /// <summary>
        /// Uses the device form without its object, since the object is carried separately below.
        /// </summary>
        public DeviceResponseWithoutObject Device { get; set; }
        public ObjectTypeResponse ObjectType { get; set; }
        public ObjectResponse Object { get; set; }
        public ServiceResponse Service { get; set; }
        public string? Comments { get; set; }
        public EInstallationStatus Status { get; set; }
        public EInstallationType InstallationType { get; set; }
        /// <summary>
        /// Null when no earlier device or installation is linked.
        /// </summary>
        public Guid? PreviousDeviceId { get; set; }
        public Guid? PreviousInstallationId { get; set; }
        /// <summary>
        /// These three are nullable strings, so an installation that names no new account leaves
        /// all of them null.
        /// </summary>
        public string? NewAccountName { get; set; }
        public string? NewAccountEmail { get; set; }
        public string? NewAccountPhone { get; set; }
        /// <summary>
        /// Also an AccountResponse, so the whitelabel is carried with the same full account shape
        /// as Account.
        /// </summary>
        public AccountResponse WhiteLabel { get; set; }
    }
}
