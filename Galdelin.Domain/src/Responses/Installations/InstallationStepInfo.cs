/*
 * Carries readings shown during an installation step. All values are nullable, so an unreported
 * reading stays null. Voltages are strings.
 */
namespace Galdelin.Domain.Responses.Installations
{
    public class InstallationStepInfo
    {
        public string? Device { get; set; }

        public DateTime? LastCommunication { get; set; }

        public string? InternalVoltage { get; set; }

        public string? ExternalVoltage { get; set; }

        public bool? Ignition { get; set; }

        /// <summary>
        /// CheckProperty names a property to check and CheckPropertyValue holds the value it
        /// reported.
        /// </summary>
        public string? CheckProperty { get; set; }

        public string? CheckPropertyValue { get; set; }
    }
}
