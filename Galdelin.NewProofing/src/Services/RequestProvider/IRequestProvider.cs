/*
 * Generic contract for calls addressed by URI. It offers typed GET and POST, bool-returning POST
 * and PATCH, a raw HttpResponseMessage POST, and multipart upload. Token and header default to
 * empty strings. PutAsync sends and returns the same TResult type, and ReLogin yields a string.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.Services.RequestProvider;

public interface IRequestProvider
{
Task<TResult> GetAsync<TResult>(string uri, string token = "");
Task<TResult> PostAsync<TResult>(string uri, object data, string token = "", string header = "");
Task<bool> PostAsync(string uri, object data, string token = "", string header = "");
Task<bool> PostContentAsync(string uri, MultipartFormDataContent streamContentData, string token = "", string header = "");
Task<TResult> PutAsync<TResult>(string uri, TResult data, string token = "", string header = "");
Task DeleteAsync(string uri, string token = "");
Task<bool> PatchAsync(string uri, object data, string token = "", string header = "");
Task<HttpResponseMessage> PostResponseAsync(string uri, object data, string token = "", string header = "");
Task<string> ReLogin();
}
