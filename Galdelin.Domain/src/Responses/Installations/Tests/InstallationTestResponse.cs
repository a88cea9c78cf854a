/*
 * Returns one installation test run: result, status, who ran it and when, and its step results.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Installations.Tests
{
    public class InstallationTestResponse : BaseResponse, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public Guid InstallationId { get; set; }
        public bool Succeeded { get; set; }
        /// <summary>
        /// TestedOn and TestedBy are nullable, so both stay null for a test that has not been run.
        /// </summary>
        public DateTime? TestedOn { get; set; }
        public SimplifiedUserResponse? TestedBy { get; set; }
        public ETestStatus Status { get; set; }
        /// <summary>
        /// Starts empty so step results can be appended directly.
        /// </summary>
        public IList<InstallationTestStepResponse> InstallationTestSteps { get; set; } = new List<InstallationTestStepResponse>();
    }
}
