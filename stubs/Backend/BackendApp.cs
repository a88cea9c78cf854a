// Stand-in for the app's back end, which is not in the repo.
// Routes of api.md §1.2 as minimal-API lambdas over BackendState. Served both at the root and
// under /installations/v1, so BASE may be either http://host:port or http://host:port/installations/v1.
using System.Globalization;
using System.Text.Json;
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Devices.Sylevex;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Installations.Tests;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Installations;

namespace Galdelin.Backend;

public static class BackendApp
{
    /// <summary>camelCase, integer enums, lowercase GUIDs (the System.Text.Json web defaults).</summary>
    public static readonly JsonSerializerOptions Out = new(JsonSerializerDefaults.Web)
    {
        Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    /// <summary>Builds the app with its routes and a singleton <see cref="BackendState"/> seeded from seedPath (default: seed.json beside the assembly).</summary>
    public static WebApplication Create(string[] args, string? seedPath = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var state = BackendState.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        builder.Services.AddSingleton(state);
        var app = builder.Build();
        // "accounts//{inst}" (a null account id) keeps its segment count.
        app.Use((ctx, next) =>
        {
            var p = ctx.Request.Path.Value ?? "";
            while (p.Contains("//")) p = p.Replace("//", "/_/");
            ctx.Request.Path = p;
            return next();
        });
        app.UseRouting();
        Map(app.MapGroup(""), state);
        Map(app.MapGroup("/installations/v1"), state);
        return app;
    }

    /// <summary>The state of an app made by <see cref="Create"/>.</summary>
    public static BackendState State(this WebApplication app) => app.Services.GetRequiredService<BackendState>();

    static IResult J(object? o) => Results.Json(o, Out);

    static Guid? G(string? s) => Guid.TryParse(s, out var g) ? g : null;

    static string? Str(object? v) => v switch
    {
        null => null,
        JsonElement { ValueKind: JsonValueKind.String } e => e.GetString(),
        JsonElement { ValueKind: JsonValueKind.Null } => null,
        JsonElement e => e.GetRawText(),
        _ => v.ToString(),
    };

    static DateTime? Time(string? s) =>
        DateTime.TryParse(s?.Replace(' ', '+'), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var t) ? t : null;

    /// <summary>Reads a body leniently: any casing; "", null or bad JSON give null.</summary>
    static async Task<T?> Body<T>(HttpRequest r) where T : class
    {
        using var reader = new StreamReader(r.Body);
        var text = (await reader.ReadToEndAsync()).Trim();
        if (text is "" or "null" or "\"\"") return null;
        try { return JsonSerializer.Deserialize<T>(text, BackendState.In); }
        catch (JsonException) { return null; }
    }

    static IEnumerable<WhereClause> Where(SearchParams? p, params string[] fields) =>
        (p?.Where ?? []).Where(w => w is not null && fields.Any(f => string.Equals(w.Field, f, StringComparison.OrdinalIgnoreCase)));

    static List<T> Page<T>(SearchParams? p, List<T> all)
    {
        var n = p?.ItemsPerPage is > 0 ? p.ItemsPerPage.Value : all.Count;
        var page = Math.Max(1, p?.Page ?? 1);
        return all.Skip((page - 1) * n).Take(n).ToList();
    }

    static void Map(RouteGroupBuilder g, BackendState s)
    {
        // ---- user and white label ----
        g.MapGet("installations/Users/me", () => { lock (s.Sync) return J(s.User); });
        g.MapGet("installations/users/me/wl", () => { lock (s.Sync) return J(s.WhiteLabelConfig); });
        g.MapGet("installations/account-template", () =>
        {
            lock (s.Sync)
                return s.Accounts.FirstOrDefault(a => a.IsTemplate) is { } a ? J(new BasicInfoResponse { UniqueId = a.UniqueId, Name = a.Name }) : Results.NotFound();
        });
        g.MapGet("installations/whitelabels", () =>
        {
            lock (s.Sync)
                return J(s.Accounts.Where(a => a.IsWhiteLabel).Select(a => new SimplifiedAccountResponse
                { UniqueId = a.UniqueId, Name = a.Name, PhoneNumber = a.PhoneNumber, Status = "ACTIVE" }).ToList());
        });

        // ---- accounts ----
        g.MapPost("installations/accounts/search", async (HttpRequest r) =>
        {
            var p = await Body<SearchParams>(r);
            lock (s.Sync)
            {
                var q = s.Accounts.Where(a => !a.IsTemplate);
                foreach (var w in Where(p, "Name"))
                    if (Str(w.Value) is { Length: > 0 } name) q = q.Where(a => a.Name.Contains(name, StringComparison.OrdinalIgnoreCase));
                var all = q.OrderBy(a => a.Name).Select(a => new BasicInfoResponse { UniqueId = a.UniqueId, Name = a.Name }).ToList();
                return J(new PagedResult<BasicInfoResponse> { RowCount = all.Count, Results = Page(p, all) });
            }
        });
        g.MapPost("installations/accounts/{key}/claim-access", (string key) =>
        {
            lock (s.Sync)
            {
                var a = s.Accounts.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
                // An unknown key: an answer with no name, address, email or phone, which the app reads as "not found".
                if (a is null) return J(new ClaimAccountResponse());
                s.Claims.Add(new ClaimRecord(key, a.UniqueId, DateTime.UtcNow));
                return J(new ClaimAccountResponse { UniqueId = a.UniqueId, Name = a.Name, Address = a.Address!, Email = a.Email!, PhoneNumber = a.PhoneNumber });
            }
        });
        g.MapGet("installations/accounts/{acc}/device-types", (string acc) => { lock (s.Sync) return J(s.DeviceTypes); });
        g.MapGet("installations/accounts/{acc}/object-types", (string acc) => { lock (s.Sync) return J(s.ObjectTypes); });
        g.MapGet("installations/accounts/{acc}/services", (string acc) => { lock (s.Sync) return J(s.Services); });
        g.MapGet("installations/accounts/{acc}/Objects/{id}", (string acc, string id) =>
        {
            lock (s.Sync) return G(id) is Guid oid && s.BuildObject(oid) is { } o ? J(o) : Results.NotFound();
        });
        g.MapGet("Utility/vehicle-info/{plate}", (string plate) =>
        {
            static string Norm(string x) => new(x.Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());
            lock (s.Sync)
                return s.Vehicles.FirstOrDefault(v => Norm(v.LicensePlate) == Norm(plate)) is { } v ? J(v) : Results.NotFound();
        });

        // ---- devices ----
        g.MapPost("installations/devices/uninstalled", async (HttpRequest r) =>
        {
            var p = await Body<SearchParams>(r);
            lock (s.Sync)
            {
                var q = s.Devices.Where(d => !s.InstalledDevices.ContainsKey(d.UniqueId));
                foreach (var w in Where(p, "SerialNumber"))
                    if (Str(w.Value) is { Length: > 0 } serial) q = q.Where(d => string.Equals(d.SerialNumber, serial, StringComparison.OrdinalIgnoreCase));
                foreach (var w in Where(p, "DeviceType.UniqueId"))
                    if (G(Str(w.Value)) is Guid dt) q = q.Where(d => d.DeviceType?.UniqueId == dt);
                var all = q.ToList();
                return J(new DeviceModel(all.Count, Page(p, all), []));
            }
        });
        g.MapGet("installations/devices/{id}/update-history", (string id, string? startDate, string? endDate) =>
        {
            lock (s.Sync)
            {
                var device = s.Device(G(id));
                var h = s.History.FirstOrDefault(x => x.DeviceId == device?.UniqueId && device is not null) ?? s.History.FirstOrDefault();
                var end = Time(endDate) ?? DateTime.UtcNow;
                var at = end.AddSeconds(-1);
                if (Time(startDate) is DateTime start && at < start) at = start;
                return J(new List<DeviceMetadataParsedEventResponse> { new()
                {
                    UniqueId = Guid.NewGuid(), SerialNumber = device?.SerialNumber ?? id, EventDate = at, EventEnqueuedUtcTime = at,
                    EventProcessedUtcTime = at, DeviceSentDate = at, ReceivedDate = at,
                    Metadata = (h?.Metadata ?? []).Select(m => new SimplifiedMetadataWithLabelResponse
                    { FieldId = m.FieldId, FieldLabel = m.FieldLabel, Value = m.Value, InformationType = m.InformationType, ReportedOn = at }).ToList(),
                } });
            }
        });
        // immobilizer/enable|disable, gps/reset, reset, commands/manufacturer/get-configuration, ProgramPLFile;
        // an installed unit that is off line refuses them (409).
        g.MapPost("installations/devices/{id}/{**command}", async (string id, string command, HttpRequest r) =>
        {
            lock (s.Sync) if (s.Device(G(id)) is { Status: "INSTALLED", IsOnLine: false }) return Results.Conflict();
            string? body;
            if (r.HasFormContentType)
            {
                var form = await r.ReadFormAsync();
                body = "multipart: " + string.Join(", ", form.Files.Select(f => $"{f.Name}={f.FileName} ({f.Length} bytes)"));
            }
            else body = await new StreamReader(r.Body).ReadToEndAsync();
            lock (s.Sync) s.Commands.Add(new CommandRecord(id, command, body, DateTime.UtcNow));
            return Results.Ok();
        });

        // ---- installations ----
        g.MapPost("installations/accounts/{acc}", async (string acc, HttpRequest r) =>
        {
            var req = await Body<CreateInstallationRequest>(r);
            if (G(acc) is not Guid account) return Results.NotFound();
            lock (s.Sync) return J(s.BuildInstallation(s.CreateInstallation(account, req)));
        });
        g.MapPatch("installations/accounts/{acc}/{inst}", async (string acc, string inst, HttpRequest r) =>
        {
            var req = await Body<UpdateInstallationRequest>(r);
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                if (req is null) return Results.BadRequest();
                s.Save(i, req);
                return Results.Ok();
            }
        });
        g.MapGet("installations/accounts/{acc}/{inst}", (string acc, string inst) =>
        {
            lock (s.Sync)
                return G(inst) is Guid id && s.Installations.TryGetValue(id, out var i) ? J(s.BuildInstallation(i)) : Results.NotFound();
        });
        g.MapPost("installations/search", async (HttpRequest r) =>
        {
            var p = await Body<InstallationSearchParams>(r);
            lock (s.Sync)
            {
                var q = s.Installations.Values.OrderByDescending(i => i.Seq).ToList();
                foreach (var w in Where(p, "Device.SerialNumber", "SerialNumber"))
                    if (Str(w.Value) is { Length: > 0 } serial)
                        q = q.Where(i => string.Equals(s.Device(s.DeviceIdOf(i))?.SerialNumber, serial, StringComparison.OrdinalIgnoreCase)).ToList();
                // Loose filters: each narrows only when something is left.
                if (p?.ShowOnlyInstalledDevices == true
                    && q.Where(i => s.DeviceIdOf(i) is Guid d && s.InstalledDevices.GetValueOrDefault(d) == i.UniqueId).ToList() is { Count: > 0 } installed)
                    q = installed;
                foreach (var w in Where(p, "Status"))
                    if (Enum.TryParse<EInstallationStatus>(Str(w.Value), true, out var st) && q.Where(i => i.Status == st).ToList() is { Count: > 0 } match)
                        q = match;
                var all = q.Select(s.BuildInstallation).ToList();
                return J(new PagedResult<InstallationResponse> { RowCount = all.Count, Results = Page(p, all) });
            }
        });
        g.MapPost("installations/accounts/{acc}/{inst}/finish", async (string acc, string inst, HttpRequest r) =>
        {
            var req = await Body<FinishInstallationRequest>(r);
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                i.Status = req is not null && Enum.IsDefined(req.InstallationStatus) ? req.InstallationStatus : EInstallationStatus.COMPLETED;
                i.Comments = req?.Comments ?? i.Comments;
                i.LastUpdated = DateTime.UtcNow;
                if (i.Status == EInstallationStatus.COMPLETED && s.DeviceIdOf(i) is Guid d) s.InstalledDevices[d] = i.UniqueId;
                return Results.Ok();
            }
        });
        g.MapPost("installations/accounts/{acc}/{inst}/device/{old}/{action}", async (string acc, string inst, string old, string action, HttpRequest r) =>
        {
            var req = await Body<ReplaceDeviceRequest>(r); // Replace/Uninstall/Move bodies are all {Comments, UniqueId}
            action = action.ToLowerInvariant();
            lock (s.Sync)
            {
                if (action is not ("replace" or "uninstall" or "move") || G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)
                    || G(old) is not Guid oldId) return Results.NotFound();
                var now = DateTime.UtcNow;
                Guid? newId = action switch { "replace" => s.DeviceIdOf(i), "move" => oldId, _ => null };
                s.InstalledDevices.Remove(oldId);
                if (newId is Guid n) s.InstalledDevices[n] = i.UniqueId;
                s.DeviceChanges.Add(new DeviceChange(action, i.UniqueId, oldId, newId, req?.Comments, now));
                i.Status = EInstallationStatus.COMPLETED;
                i.Comments = req?.Comments ?? i.Comments;
                i.LastUpdated = now;
                return Results.Ok();
            }
        });
        g.MapPost("installations/accounts/{acc}/{inst}/sylevex/report-activation", async (string acc, string inst, HttpRequest r) =>
        {
            var req = await Body<ActivateSylevexSt2DeviceRequest>(r);
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                if (req is null || string.IsNullOrEmpty(req.SerialNumber)) return Results.BadRequest();
                var device = s.DeviceBySerial(req.SerialNumber);
                if (device is null)
                {
                    device = new DeviceResponse
                    {
                        UniqueId = Guid.NewGuid(), Name = $"Sylevex {req.SerialNumber}", SerialNumber = req.SerialNumber, Status = "ACTIVE",
                        DeviceType = s.DeviceTypeOf(i) ?? s.DeviceTypes.FirstOrDefault(t => t.Type == EDeviceType.SYLEVEX_ST2), Created = DateTime.UtcNow,
                    };
                    s.Devices.Add(device);
                }
                i.LinkedDeviceId = device.UniqueId;
                s.Activations.Add(new ActivationRecord(i.UniqueId, device.UniqueId, req, DateTime.UtcNow));
                return Results.Ok();
            }
        });

        // ---- modules and tests ----
        g.MapGet("installations/accounts/{acc}/{inst}/modules", (string acc, string inst, string? localeId) =>
        {
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                var mods = s.ModulesOf(i);
                var steps = mods.Select(m => new InstallationStepModel(m.ModuleUniqueId.ToString(), m.ModuleId, m.Name, m.ModuleIsRequired,
                    m.Steps.OrderBy(x => x.Order).Select(x => x with { ModuleId = m.ModuleId }).ToList())).ToList();
                var keys = steps.SelectMany(m => m.Steps).Select(x => x.InstructionKey);
                return J(new ModuleListModel(steps, s.TranslationsFor(keys, int.TryParse(localeId, out var l) ? l : 1033)));
            }
        });
        g.MapPost("installations/accounts/{acc}/{inst}/tests", async (string acc, string inst, HttpRequest r) =>
        {
            var req = await Body<CreateInstallationTestRequest>(r);
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                var t = s.CreateTest(i, req?.Modules ?? []);
                if (i.Update is { } u) u.InstallationTestId = t.Test.UniqueId;
                return J(t.Test);
            }
        });
        g.MapGet("installations/accounts/{acc}/{inst}/tests/last", (string acc, string inst) =>
        {
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                // No test yet: an empty UniqueId, which the app reads as "nothing to re-test".
                return J(s.WithTranslations(i.LastTestId is Guid t ? s.Tests.GetValueOrDefault(t)?.Test : null));
            }
        });
        g.MapPost("installations/accounts/{acc}/{inst}/tests/{test}/run/{step}", async (string acc, string inst, string test, string step, HttpRequest r) =>
        {
            var req = await Body<ExecuteStepRequest>(r);
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)
                    || G(test) is not Guid tid || !s.Tests.TryGetValue(tid, out var t)
                    || t.Test.InstallationTestSteps.FirstOrDefault(x => x.UniqueId == G(step)) is not { } st) return Results.NotFound();
                return J(s.RunStep(i, t, st, Str(req?.Value)));
            }
        });
        g.MapGet("installations/accounts/{acc}/{inst}/tests/{test}/info/{step}", (string acc, string inst, string test, string step) =>
        {
            lock (s.Sync)
            {
                if (G(inst) is not Guid id || !s.Installations.TryGetValue(id, out var i)) return Results.NotFound();
                var d = s.Device(s.DeviceIdOf(i));
                return J(new InstallationStepInfo
                {
                    Device = d?.SerialNumber ?? "unknown", LastCommunication = DateTime.UtcNow.AddSeconds(-2),
                    InternalVoltage = "12.40", ExternalVoltage = "12.60", Ignition = true,
                });
            }
        });
    }
}
