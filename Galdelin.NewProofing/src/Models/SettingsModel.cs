/*
 * One settings row: a heading icon, a title, trailing label and icon, and the page name to open.
 */
namespace Galdelin.NewProofing.Models
{
    public class SettingsModel
    {
        public string HeadingIcon { get; set; }
        public string Title { get; set; }
        public string TrailLabel { get; set; }
        public string TrailIcon { get; set; }
        public string NavigationPageName { get; set; }
    }
}
