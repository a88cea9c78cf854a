/*
 * An HttpRequestException that also carries the HTTP status code. The shorter constructors chain
 * to the full one and pass null for the message and inner exception they lack.
 */
using System;
using System.Net;
using System.Net.Http;

namespace Galdelin.NewProofing.Services.RequestProvider;

public class HttpRequestExceptionEx : HttpRequestException
{
    public HttpStatusCode HttpCode { get; }

    public HttpRequestExceptionEx(HttpStatusCode code) : this(code, null, null) { }
    public HttpRequestExceptionEx(HttpStatusCode code, string message) : this(code, message, null) { }
    public HttpRequestExceptionEx(HttpStatusCode code, string message, Exception inner) : base(message, inner)
    {
        HttpCode = code;
    }
}
