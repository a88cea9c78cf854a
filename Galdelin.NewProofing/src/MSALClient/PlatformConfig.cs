/*
 * Keeps one shared instance with a settable redirect URI and the parent window that interactive
 * token requests read.
 */
namespace Galdelin.NewProofing.MSALClient
{
    public class PlatformConfig
    {
        public static PlatformConfig Instance { get; } = new PlatformConfig();

        public string RedirectUri { get; set; }

        public object ParentWindow { get; set; }

        private PlatformConfig()
        {
        }
    }
}
