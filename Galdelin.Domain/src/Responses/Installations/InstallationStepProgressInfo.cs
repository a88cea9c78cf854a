/*
 * Pairs an installation step's test status with its readings and last update time.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Installations
{
    public class InstallationStepProgressInfo
    {
        public ETestStatus TestStatus { get; set; }
        public InstallationStepInfo Info { get; set; }
        public DateTime LastUpdatedOn { get; set; }
    }
}
