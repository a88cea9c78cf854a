/*
 * Single access token for calling the GitHub API.
 */
namespace Galdelin.Domain.Configuration
{
    public class GithubSettings
    {
        public string AccessToken { get; set; }
    }
}
