/*
 * Search parameters plus one flag for showing only installed devices.
 */
namespace Galdelin.Domain.Data.Filter
{
    public class InstallationSearchParams : SearchParams
    {
        public bool ShowOnlyInstalledDevices { get; set; }
    }
}
