// Part of the phone's stand-in (not the app): the token cache that a previous sign-in leaves on the
// phone, so the app's own silent sign-in finds the fitter signed in. The B2C service itself is not
// rebuilt: nothing answers at the sign-in host, and the tokens here are made up and unsigned.
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Galdelin.NewProofing.MSALClient;
using Microsoft.Identity.Client;

namespace Galdelin.AndroidHost;

/// <summary>
/// On Android MSAL keeps its user token cache between runs; on plain .NET the cache lives in
/// memory, so the host puts back what the last sign-in wrote: the account, its ID token, a
/// refresh token and an access token. Without the access token MSAL would redeem the refresh
/// token at the sign-in host, which is not there.
/// </summary>
public static class SignedInPhone
{
    /// <summary>
    /// How long the tokens stay valid. MSAL ignores a cached access token that expires more than
    /// about ten years ahead.
    /// </summary>
    public static TimeSpan Lifetime { get; set; } = TimeSpan.FromDays(365);

    /// <summary>
    /// Fills the cache of <see cref="PCAWrapperB2C.Instance"/>, the client built from the
    /// environment that <c>ServiceHelper.SetEnvironment</c> chose, so call it after the App is
    /// constructed and before OnStart. The cache is read in once, at MSAL's first access, so the
    /// app's sign-out really removes the account. A client built later (an environment switch)
    /// starts empty, as it would on the phone.
    /// </summary>
    public static void Seed(Guid userId, string email, string firstName, string lastName)
    {
        var wrapper = PCAWrapperB2C.Instance;
        var pca = (IPublicClientApplication)typeof(PCAWrapperB2C)
            .GetProperty("PCA", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(wrapper)!;
        var authority = new Uri(PCAWrapperB2C.AuthorityBase); // https://{host}/tfp/{tenant}/
        var cache = CacheFor(authority.Host, authority.Segments[2].Trim('/'), B2CConstants.PolicySignUpSignIn,
            pca.AppConfig.ClientId, userId, email, firstName, lastName);
        var gate = new object();
        var seeded = false;
        pca.UserTokenCache.SetBeforeAccess(args =>
        {
            lock (gate)
            {
                if (seeded) return;
                args.TokenCache.DeserializeMsalV3(cache);
                seeded = true;
            }
        });
    }

    /// <summary>
    /// The cache in MSAL's v3 JSON, as MSAL writes it after a B2C sign-in, plus the access token
    /// that B2C would give for the client id as scope (an ID token of its own).
    /// </summary>
    public static byte[] CacheFor(string host, string tenant, string policy, string clientId,
        Guid userId, string email, string firstName, string lastName)
    {
        // The tenant's directory id, made up: fixed for each tenant name.
        var tid = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(tenant))).ToString();
        var uid = $"{userId}-{policy}".ToLowerInvariant();
        var home = $"{uid}.{tid}";
        var name = $"{firstName} {lastName}";
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var exp = now + (long)Lifetime.TotalSeconds;
        var idToken = Jwt(new JsonObject
        {
            ["exp"] = exp, ["nbf"] = now, ["ver"] = "1.0", ["iss"] = $"https://{host}/{tid}/v2.0/",
            ["sub"] = userId.ToString(), ["aud"] = clientId, ["iat"] = now, ["auth_time"] = now,
            ["oid"] = userId.ToString(), ["tid"] = tid, ["given_name"] = firstName, ["family_name"] = lastName,
            ["name"] = name, ["emails"] = new JsonArray(email), ["tfp"] = policy,
        });
        var clientInfo = Base64Url(new JsonObject { ["uid"] = uid, ["utid"] = tid }.ToJsonString());
        JsonObject Item(string type, string key, JsonObject fields)
        {
            fields["home_account_id"] = home;
            fields["environment"] = host;
            fields["client_info"] = clientInfo;
            if (type != "Account") { fields["credential_type"] = type; fields["client_id"] = clientId; }
            return new JsonObject { [$"{home}-{host}-{key}".ToLowerInvariant()] = fields };
        }
        var scopes = $"{clientId} offline_access openid";
        var cache = new JsonObject
        {
            ["Account"] = Item("Account", tenant, new JsonObject
            {
                ["realm"] = tenant, ["local_account_id"] = userId.ToString(), ["username"] = name,
                ["name"] = name, ["authority_type"] = "MSSTS",
            }),
            ["IdToken"] = Item("IdToken", $"idtoken-{clientId}-{tenant}-", new JsonObject { ["secret"] = idToken, ["realm"] = tenant }),
            ["AccessToken"] = Item("AccessToken", $"accesstoken-{clientId}-{tenant}-{scopes}", new JsonObject
            {
                ["secret"] = idToken, ["realm"] = tenant, ["target"] = scopes, ["cached_at"] = $"{now}",
                ["expires_on"] = $"{exp}", ["extended_expires_on"] = $"{exp}",
            }),
            ["RefreshToken"] = Item("RefreshToken", $"refreshtoken-{clientId}--", new JsonObject { ["secret"] = "stand-in-refresh-token" }),
            ["AppMetadata"] = new JsonObject
            {
                [$"appmetadata-{host}-{clientId}"] = new JsonObject { ["environment"] = host, ["client_id"] = clientId },
            },
        };
        return Encoding.UTF8.GetBytes(cache.ToJsonString());
    }

    /// <summary>An unsigned JWT: MSAL reads an ID token's claims without checking a signature.</summary>
    private static string Jwt(JsonObject claims) =>
        $"{Base64Url("""{"alg":"none","typ":"JWT"}""")}.{Base64Url(claims.ToJsonString())}.";

    private static string Base64Url(string text) =>
        Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
