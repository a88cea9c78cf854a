/*
 * Compact step result using plain ids: module step id, and tester as a Guid rather than a user
 * object.
 */
namespace Galdelin.Domain.Responses.Installations.Tests
{
    public class InstallationTestStepSimplifiedResponse : IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public long? ModuleStepId { get; set; }
        public bool Succeeded { get; set; }
        public DateTime? TestedOn { get; set; }
        public Guid? TestedBy { get; set; }
    }
}
