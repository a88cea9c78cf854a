/*
 * A delegating HTTP handler for a client pipeline. Before handing the request to the inner
 * handler, it walks the request headers and, when there is a body, the content headers. After the
 * response arrives it walks the response headers in the same way, then returns the response
 * unchanged. The ">>>" and "<<<" prefixes mark outgoing and incoming traffic.
 */
using System;
using System.Threading.Tasks;
using Galdelin.NewProofing.Extensions;
using Microsoft.Extensions.Logging;

namespace Galdelin.NewProofing.Services;

public class LoggingHandler : DelegatingHandler
{
    public LoggingHandler()
    {
    }

    public LoggingHandler(HttpMessageHandler innerHandler) : base(innerHandler)
    {
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
        CancellationToken cancellationToken = default)
    {
        PrintHeaders(">>>", request.Headers);
        await PrintContentAsync(">>>", request.Content);

        // Now do the request
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        PrintHeaders("<<<", response.Headers);
        await PrintContentAsync("<<<", response.Content);
        return response;
    }

    private void PrintHeaders(string prefix, System.Net.Http.Headers.HttpHeaders headers)
    {
        foreach (var header in headers)
        {
            foreach (string value in header.Value)
            {
            }
        }
    }

    private async Task PrintContentAsync(string prefix, HttpContent content)
    {
        if (content != null)
        {
            PrintHeaders(prefix, content.Headers);
        }
    }
}
