// The phone's stand-in (not the app): starts the app and prints what the user would see, until
// stopped. Settings: --backend URL (or GALDELIN_BACKEND_URL), the back end's address that stands in
// for every environment's; --data DIR, the phone's storage; --signed-in, a phone on which the fitter
// signed in before (else the app takes its login-required path).
using Galdelin.AndroidHost;

string Option(string name, string fallback)
{
    var at = Array.IndexOf(args, name);
    return at >= 0 && at + 1 < args.Length ? args[at + 1] : fallback;
}

var backend = Option("--backend", Environment.GetEnvironmentVariable("GALDELIN_BACKEND_URL") ?? "http://127.0.0.1:5080/installations/v1");
var data = Option("--data", Path.Combine(AppContext.BaseDirectory, "phone-data"));
Console.WriteLine($"[phone] back end {backend}");
using var host = await PhoneHost.StartAsync(backend, data, line => Console.WriteLine(line), args.Contains("--signed-in"));
await Task.Delay(Timeout.Infinite);
