/*
 * Sends the app's web-service calls (GET, POST, multipart POST, PUT, PATCH, DELETE) and turns
 * their responses into typed results or booleans. Each public method first renews the ID token
 * through ReLogin when the expiry held in StateHelper has passed, then builds its own HttpClient
 * over one lazily created Sentry handler. The request then goes to a static helper that makes up
 * to three attempts under one 80-second cancellation source. EnsureSuccessStatus vets the response
 * before any body is read. Failures are written to StateHelper.ErrorCode, sent to Sentry, shown as
 * a toast and rethrown, and that error code is shared state other code may read.
 */
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Helpers;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Galdelin.NewProofing.Resources;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Galdelin.NewProofing.MSALClient;
using Microsoft.Identity.Client;
using static Microsoft.ApplicationInsights.MetricDimensionNames.TelemetryContext;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Sentry;

namespace Galdelin.NewProofing.Services.RequestProvider
{
    /// <summary>
    /// Shared client for every web-service call. Each public method renews the token if it has
    /// expired, sets the headers on its own HttpClient over one shared handler, sends through a
    /// three-attempt retry helper under an 80-second limit, and reports failures to Sentry, the
    /// log and a toast.
    /// </summary>
    public class RequestProvider : IRequestProvider
    {
        /// <summary>
        /// Milliseconds for the CancellationTokenSource each public call creates: 80000 ms is 80
        /// seconds. One source covers every attempt and both retry pauses of that call.
        /// </summary>
        private const int timeoutValue = 80000;
        /// <summary>
        /// Web defaults read JSON with case-insensitive property names and camel-case
        /// numbers-as-written rules. These options are used only for deserializing responses.
        /// </summary>
        static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
        {
        };
        /// <summary>
        /// Resolved from ServiceHelper on every access rather than stored, so each log call fetches
        /// the logger again.
        /// </summary>
        private ILogger<RequestProvider> _logger => ServiceHelper.GetService<ILogger<RequestProvider>>();

        //Shared handler under each call's HttpClient
        private readonly Lazy<HttpMessageHandler> _httpHandler = new(() =>
        {
            // ExecutionAndPublication makes concurrent first calls share one handler, so every
            // client this instance creates sends through the same Sentry-wrapped handler.
            Sentry.SentryHttpMessageHandler handler = new SentryHttpMessageHandler();
            return handler;
        }, LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// Returns default(TResult) for an error status, an empty body or an empty JSON array.
        /// Otherwise it deserializes the body with Options. Exceptions are reported and rethrown.
        /// </summary>
        public async Task<TResult> GetAsync<TResult>(string uri, string token = "")
        {
            // A null expiry skips renewal entirely. Once the current time reaches the expiry, the
            // token ReLogin returns replaces whatever the caller passed.
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            // The client is this call's own, so its headers reach no other request.
            var httpClient = GetOrCreateHttpClient(token);

            try
            {
                // Created inside the try, so the 80-second limit starts after the token check and
                // client setup.
                using var cts = new CancellationTokenSource(timeoutValue);

                // The Sentry transaction is set as the scope's current one, so events captured
                // during the call are tied to it. It is finished only after a response arrives.
                var transaction = SentrySdk.StartTransaction("HttpGet", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await GetAsync(uri, httpClient, cts).ConfigureAwait(false);
                transaction.Finish();

                // EnsureSuccessStatus has already logged and possibly toasted a non-success
                // status, so this method only returns the default value.
                if (!await EnsureSuccessStatus(response, uri))
                    return default;

                var contents = await response.Content.ReadAsStringAsync();

                // A body of "[]" (surrounding whitespace allowed) is treated like no content, so a
                // collection TResult comes back as null rather than an empty collection.
                if (string.IsNullOrEmpty(contents) || contents.Trim() == "[]")
                    return default;

                var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                return JsonSerializer.Deserialize<TResult>(responseStream, Options);
            }
            catch (OperationCanceledException ex)
            {
                // Runs when the retry helper rethrows a single distinct cancellation. Several
                // distinct failures reach the general branch instead, wrapped in an
                // AggregateException.
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                // Only the timeout branch writes to the logger. The general branch reports to
                // Sentry, the console and the toast.
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                Console.WriteLine(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                Console.WriteLine(ex.Message);
                SentrySdk.CaptureException(ex);
                throw;
            }
        }

        /// <summary>
        /// Posts data as JSON and deserializes a non-empty successful body into T. It returns
        /// default(T) for an error status or an empty body.
        /// </summary>
        public async Task<T> PostAsync<T>(string uri, object data, string token = "", string header = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            // Any extra header is added to this call's client only.
            var httpClient = GetOrCreateHttpClient(token);
            // The value of this extra header is a fresh GUID, set by AddHeaderParameter, and the
            // caller only chooses its name.
            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            // Request bodies use the serializer defaults, not Options, so property names keep
            // their C# casing.
            var json = JsonSerializer.Serialize(data);
            var content = new StringContent(json);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpPost", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await PostAsync(uri, httpClient, content, cts).ConfigureAwait(false);
                transaction.Finish();

                // The body is read only after a success status. Otherwise the code falls through
                // to default(T).
                if (await EnsureSuccessStatus(response, uri))
                {
                    var contents = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!string.IsNullOrEmpty(contents))
                    {
                        return JsonSerializer.Deserialize<T>(contents, Options);
                    }
                }

                return default(T);
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Posts data as JSON and reports only whether the status was a success. Any response body
        /// is read but not returned.
        /// </summary>
        public async Task<bool> PostAsync(string uri, object data, string token = "", string header = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);
            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            var json = JsonSerializer.Serialize(data);
            var content = new StringContent(json);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpPost", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await PostAsync(uri, httpClient, content, cts).ConfigureAwait(false);
                transaction.Finish();

                if (await EnsureSuccessStatus(response, uri))
                {
                    // Inside this branch IsSuccessStatusCode is already true, so the method
                    // returns true here.
                    var ret = response.IsSuccessStatusCode;
                    var contents = await response.Content.ReadAsStringAsync();
                    return ret;
                }

                return false;
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// The caller's multipart content is posted as given, through the multipart retry overload.
        /// Like the boolean PostAsync, it returns true only for a success status.
        /// </summary>
        public async Task<bool> PostContentAsync(string uri, MultipartFormDataContent streamContentData, string token = "", string header = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);
            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            var multiContent = new MultipartFormDataContent();
            multiContent.Add(streamContentData, "file", "UploadFile.pl");

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpPost", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await PostAsync(uri, httpClient, streamContentData, cts).ConfigureAwait(false);
                transaction.Finish();

                if (await EnsureSuccessStatus(response, uri))
                {
                    var ret = response.IsSuccessStatusCode;
                    var contents = await response.Content.ReadAsStringAsync();
                    return ret;
                }

                return false;
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// The request body and the deserialized response share the type TResult. An empty
        /// successful body or an error status gives default(TResult).
        /// </summary>
        public async Task<TResult> PutAsync<TResult>(string uri, TResult data, string token = "", string header = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);
            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            var json = JsonSerializer.Serialize(data);
            var content = new StringContent(json);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpPut", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await PutAsync(uri, httpClient, content, cts).ConfigureAwait(false);
                transaction.Finish();

                if (await EnsureSuccessStatus(response, uri))
                {
                    var contents = await response.Content.ReadAsStringAsync();
                    if (string.IsNullOrEmpty(contents))
                        return default(TResult);
                    return JsonSerializer.Deserialize<TResult>(contents, Options);

                }

                return default(TResult);
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Sends data as a JSON PATCH and returns true for a success status and false otherwise. It
        /// never reads the response body.
        /// </summary>
        public async Task<bool> PatchAsync(string uri, object data, string token = "", string header = "")
        {

            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);

            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            var json = JsonSerializer.Serialize(data);
            var content = new StringContent(json);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpPatch", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                var response = await PatchAsync(uri, httpClient, content, cts).ConfigureAwait(false);
                transaction.Finish();

                if (await EnsureSuccessStatus(response, uri))
                {
                    return response.IsSuccessStatusCode;

                }

                return false;
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// The response status is not inspected, so an error status completes normally. Only
        /// exceptions from the retry helper reach the catch blocks.
        /// </summary>
        public async Task DeleteAsync(string uri, string token = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);

            try
            {
                using var cts = new CancellationTokenSource(timeoutValue);

                var transaction = SentrySdk.StartTransaction("HttpDelete", uri);
                SentrySdk.ConfigureScope(scope => scope.Transaction = transaction);

                await DeleteAsync(uri, httpClient, cts).ConfigureAwait(false);
                transaction.Finish();
            }
            catch (OperationCanceledException ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = "TimeOut";
                ShowToast($"Web API call timeout: {ex.Message}");
                _logger.LogError($"Web API call timeout: {Environment.NewLine} {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                StateHelper.ErrorCode = ex.Message;
                ShowToast($"Error calling Web API: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Creates this call's client over the shared handler and sets its headers. An empty token
        /// sends no Authorization, and no other caller's token or header is on the client.
        /// </summary>
        private HttpClient GetOrCreateHttpClient(string token = "")
        {
            // disposeHandler: false leaves the shared handler usable for other clients whatever
            // happens to this one.
            var httpClient = new HttpClient(_httpHandler.Value, disposeHandler: false);
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // An empty or null token clears Authorization, so the request goes out without
            // credentials.
            httpClient.DefaultRequestHeaders.Authorization = !string.IsNullOrEmpty(token) ? new AuthenticationHeaderValue("Bearer", token) : null;

            // X-Subscription is read from StateHelper on every call, so a change there applies to
            // the next request.
            httpClient.DefaultRequestHeaders.Add("X-Subscription", StateHelper.XSubscription);

            // Sets the Connection: close request header, asking the server not to keep the
            // connection open after the response.
            httpClient.DefaultRequestHeaders.ConnectionClose = true; //CLOSE
            return httpClient;
        }

        /// <summary>
        /// Adds a header named by the parameter with a newly generated GUID as its value, so every
        /// call carries a different value. A null client or empty name adds nothing.
        /// </summary>
        private static void AddHeaderParameter(HttpClient httpClient, string parameter)
        {
            if (httpClient == null)
                return;

            if (string.IsNullOrEmpty(parameter))
                return;

            httpClient.DefaultRequestHeaders.Add(parameter, Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Makes up to three GET attempts. Only a thrown exception triggers another attempt: any
        /// response, including an error status, is returned at once to the caller for
        /// EnsureSuccessStatus to judge.
        /// </summary>
        private static async Task<HttpResponseMessage> GetAsync(string uri, HttpClient httpClient, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();
            while (remainingTries > 0)
            {
                // The counter drops before each attempt, so the attempts see 2, 1 and 0 in turn.
                remainingTries--;

                try
                {
                    // The first attempt (2 left) runs at once, the second waits 3000 ms and the
                    // third waits 7000 ms. The pauses do not watch the cancellation token, so up
                    // to 10 s of waiting counts against the 80-second limit.
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    // Once the shared token has been cancelled, each later attempt fails with a
                    // cancellation and is added to the list like any other failure.
                    var response = await httpClient.GetAsync(uri, cts.Token).ConfigureAwait(false);
                    return response;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    Console.WriteLine(ex);
                    retryNo = retryNo + 1;
                    // retryNo counts failures from 1, so the Sentry warning numbers them 1, 2, 3.
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }
            }


            // Duplicates are removed by ExceptionEqualityComparer. One distinct exception is
            // rethrown as itself, which keeps its type for the caller's catch blocks, and more
            // than one is wrapped in an AggregateException.
            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// Follows the same three-attempt pattern as the GET helper, with the same 3000 ms and 7000
        /// ms pauses, but discards the response.
        /// </summary>
        private static async Task DeleteAsync(string uri, HttpClient httpClient, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();
            while (remainingTries > 0)
            {
                remainingTries--;

                try
                {
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    await httpClient.DeleteAsync(uri, cts.Token).ConfigureAwait(false);
                    return;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    retryNo = retryNo + 1;
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }
            }


            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// Follows the same three-attempt, exception-only retry pattern for PATCH, sending the same
        /// content object on every attempt.
        /// </summary>
        private static async Task<HttpResponseMessage> PatchAsync(string uri, HttpClient httpClient, StringContent content, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();
            while (remainingTries > 0)
            {
                remainingTries--;
                try
                {
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    var response = await httpClient.PatchAsync(uri, content, cts.Token).ConfigureAwait(false);
                    return response;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    retryNo = retryNo + 1;
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }

            }

            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// Follows the same three-attempt pattern for PUT, returning the first response that
        /// arrives without an exception.
        /// </summary>
        private static async Task<HttpResponseMessage> PutAsync(string uri, HttpClient httpClient, StringContent content, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();

            while (remainingTries > 0)
            {
                remainingTries--;

                try
                {
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    var response = await httpClient.PutAsync(uri, content, cts.Token).ConfigureAwait(false);
                    return response;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    retryNo = retryNo + 1;
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }
            }

            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// Multipart overload of the POST retry helper, chosen by the content's type. Each attempt
        /// sends the same content instance.
        /// </summary>
        private static async Task<HttpResponseMessage> PostAsync(string uri, HttpClient httpClient, MultipartFormDataContent streamContentData, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();
            while (remainingTries > 0)
            {
                remainingTries--;
                try
                {
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    var httpResponse = await httpClient.PostAsync(uri, streamContentData, cts.Token).ConfigureAwait(false);
                    return httpResponse;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);

                    retryNo = retryNo + 1;
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }
            }

            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// JSON overload of the POST retry helper. Its delays and exception handling are the same
        /// as the others.
        /// </summary>
        private static async Task<HttpResponseMessage> PostAsync(string uri, HttpClient httpClient, StringContent content, CancellationTokenSource cts)
        {
            int MaxRetries = 3;
            int retryNo = 0;
            // We'll attempt `maxRetries` times
            int remainingTries = MaxRetries;
            var exceptions = new List<Exception>();
            while (remainingTries > 0)
            {
                remainingTries--;
                try
                {
                    if (remainingTries == 1)
                    {
                        await Task.Delay(3000);
                    }
                    else if (remainingTries == 0)
                    {
                        await Task.Delay(7000);
                    }

                    Console.WriteLine("**************************Retry:" + remainingTries.ToString());
                    var httpResponse = await httpClient.PostAsync(uri, content, cts.Token).ConfigureAwait(false);
                    return httpResponse;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);

                    retryNo = retryNo + 1;
                    SentrySdk.CaptureMessage($"API Call Failed. Retry No: {retryNo}", SentryLevel.Warning);
                    SentrySdk.CaptureException(ex);
                }
            }
            var uniqueExceptions = exceptions.Distinct(new ExceptionEqualityComparer());
            if (uniqueExceptions.Count() == 1)
                throw uniqueExceptions.First();
            else
                throw new AggregateException("Could not process request", uniqueExceptions);
        }

        /// <summary>
        /// Returns true only for a 2xx status. An error status is recorded in
        /// StateHelper.ErrorCode, toasted, and logged with its body, then the method returns false.
        /// Exceptions raised while handling it are logged and also give false.
        /// </summary>
        private async Task<bool> EnsureSuccessStatus(HttpResponseMessage response, string uri)
        {
            var successfulResponse = false;

            try
            {

                if (!response.IsSuccessStatusCode)
                {
                    StateHelper.ErrorCode = response.StatusCode.ToString();
                    var text = $"Web API Response Code: {response.StatusCode.ToString()}";

                    // The toast is skipped only for 404 when the AppEnvironment preference is
                    // "Production", and a missing preference counts as Production. For example,
                    // 404 with no preference set shows no toast, while 500 always shows one.
                    if (!(response.StatusCode == System.Net.HttpStatusCode.NotFound && Preferences.Get("AppEnvironment", "Production") == "Production"))
                        ShowToast(text);

                    // The body is read here only for the log entry. The public method never reads
                    // it after a failure.
                    string responseContent = await response.Content.ReadAsStringAsync();
                    _logger.LogError($"{response.StatusCode} for {uri} {Environment.NewLine} Response Content: {Environment.NewLine} {responseContent}");
                    return successfulResponse;
                }
                successfulResponse = true;
            }
            catch (HttpRequestException ex)
            {
                // None of these catch blocks rethrows, so the finally block and the final return
                // give false.
                _logger.LogError(ex, "HttpRequestException of EnsureSuccessStatus");
            }
            catch (TaskCanceledException ex)
            {
                _logger.LogError(ex, "TaskCanceledException of EnsureSuccessStatus");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception of EnsureSuccessStatus");
            }
            finally
            {
            }

            return successfulResponse;
        }

        /// <summary>
        /// Shows a long-duration toast with 14-point text. The token source is never cancelled, so
        /// the toast runs its full duration.
        /// </summary>
        private static void ShowToast(string text)
        {
            var cancellationTokenSource = new CancellationTokenSource();

            var duration = ToastDuration.Long;
            var fontSize = 14;

            var toast = Toast.Make(text, duration, fontSize);

            // Posted to the main thread without awaiting, so callers, including background
            // continuations after ConfigureAwait(false), return before the toast appears.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(async () => await toast.Show(cancellationTokenSource.Token));
        }

        /// <summary>
        /// Renews the token and sets headers like the other methods. It then sends one POST with no
        /// retry helper, no 80-second source and no Sentry transaction, and returns the raw
        /// response without checking its status.
        /// </summary>
        public async Task<HttpResponseMessage> PostResponseAsync(string uri, object data, string token = "", string header = "")
        {
            if (StateHelper.TokenExpiresOn is not null && DateTimeOffset.Now >= StateHelper.TokenExpiresOn)
                token = await ReLogin();

            var httpClient = GetOrCreateHttpClient(token);
            if (!string.IsNullOrEmpty(header))
                AddHeaderParameter(httpClient, header);

            // Serialized with default options, like the other request bodies.
            var content = new StringContent(JsonSerializer.Serialize(data));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return await httpClient.PostAsync(uri, content).ConfigureAwait(false);
        }

        /// <summary>
        /// Obtains a new ID token, silently if possible and interactively otherwise. It stores the
        /// token, its expiry and a SecureStorage copy, and then returns StateHelper.IdToken.
        /// </summary>
        public async Task<string> ReLogin()
        {
            // A renewal already under way makes concurrent callers return the token currently
            // held, which may still be the expired one, rather than wait.
            if (StateHelper.IsLoginLaunched)
            {
                return StateHelper.IdToken;
            }

            // Set before the main-thread work so that calls arriving meanwhile take the early
            // return above.
            StateHelper.IsLoginLaunched = true;


            // Token acquisition runs on the main thread, which the interactive sign-in needs to
            // show its UI.
            await Microsoft.Maui.Controls.Device.InvokeOnMainThreadAsync(async () =>
            {
                try
                {
                    // Uses the account cached by the MSAL wrapper. MsalUiRequiredException sends
                    // the flow to the interactive branch, and any other exception is only
                    // captured.
                    var result = await PCAWrapperB2C.Instance.AcquireTokenSilentAsync(B2CConstants.Scopes).ConfigureAwait(false);
                    if (result.IdToken is not null)
                    {
                        StateHelper.IdToken = result.IdToken;
                        // The expiry comes from the result's claims through
                        // ServiceHelper.GetExpiryDate, and the renewal check in every public
                        // method compares against it.
                        StateHelper.TokenExpiresOn = ServiceHelper.GetExpiryDate(result.ClaimsPrincipal);

                        // Stored under the key "IdToken" so the token persists beyond
                        // StateHelper's in-memory copy.
                        await SecureStorage.SetAsync("IdToken", result.IdToken);
                    }
                }
                catch (MsalUiRequiredException ex)
                {
                    // Interactive sign-in stores the same three values as the silent path. A
                    // failure here is only sent to Sentry.
                    try
                    {
                        var result = await PCAWrapperB2C.Instance.AcquireTokenInteractiveAsync(B2CConstants.Scopes).ConfigureAwait(false);
                        if (result.IdToken is not null)
                        {
                            StateHelper.IdToken = result.IdToken;
                            StateHelper.TokenExpiresOn = ServiceHelper.GetExpiryDate(result.ClaimsPrincipal);

                            await SecureStorage.SetAsync("IdToken", result.IdToken);
                        }
                    }
                    catch (Exception uiEx)
                    {
                        Sentry.SentrySdk.CaptureException(uiEx);
                    }
                }
                catch (Exception ex)
                {
                    Sentry.SentrySdk.CaptureException(ex);
                }
                finally
                {
                    // Cleared in every outcome, so a failed attempt does not block the next
                    // renewal.
                    StateHelper.IsLoginLaunched = false;

                }
            });

            // When acquisition failed or produced no ID token, this still returns the previously
            // held token, and the caller sends it as the Bearer value.
            return StateHelper.IdToken;

        }
    }

}
