/*
 * Returns one step result within an installation test, with its module step, status, time and
 * tester.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.DeviceModules;

namespace Galdelin.Domain.Responses.Installations.Tests
{
    public class InstallationTestStepResponse : IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public ModuleStepResponse? ModuleStep { get; set; }
        /// <summary>
        /// Nullable here, unlike the test's own Succeeded, so an untested step can leave it null.
        /// </summary>
        public bool? Succeeded { get; set; }
        public DateTime? TestedOn { get; set; }
        public ETestStatus Status { get; set; }
        public SimplifiedUserResponse? TestedBy { get; set; }
    }
}
