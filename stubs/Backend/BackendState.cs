// Stand-in for the app's back end, which is not in the repo.
// In-memory state, seeded from seed.json, and the builders that turn it into Domain responses.
using System.Text.Json;
using Galdelin.Domain;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Devices.Sylevex;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Objects;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.Accounts.Objects;
using Galdelin.Domain.Responses.Accounts.Services;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Fields;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.Domain.Responses.Objects;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Translations;
using Galdelin.Domain.Responses.UserSettings;
using StepEnums = Galdelin.Domain.Enums.Modules.Steps;

namespace Galdelin.Backend;

/// <summary>An account of the seed; Key is what claim-access takes.</summary>
public record SeedAccount(Guid UniqueId, string Name, string? Email, string? PhoneNumber, string? Address,
    string? Key, bool IsWhiteLabel, bool IsTemplate);

/// <summary>A module with its steps and the device types (by id) that have it.</summary>
public record SeedModule(Guid ModuleUniqueId, int ModuleId, string Name, bool ModuleIsRequired, List<Guid> DeviceTypes, List<StepModel> Steps);

/// <summary>Metadata a device reports; stamped with the request time when served. DeviceId null = any device.</summary>
public record SeedHistory(Guid? DeviceId, List<SimplifiedMetadataWithLabelResponse> Metadata);

/// <summary>An installation already in place: its saved request, status and the modules of its last test.</summary>
public record SeedInstallation(EInstallationStatus Status, DateTime Created, List<Guid>? LastTestModules, UpdateInstallationRequest Request);

/// <summary>The shape of seed.json.</summary>
public class BackendSeed
{
    public UserSettingsResponse User { get; set; } = new();
    public WhiteLabelConfiguration WhiteLabelConfig { get; set; } = new();
    public List<SeedAccount> Accounts { get; set; } = [];
    public List<DeviceTypeResponse> DeviceTypes { get; set; } = [];
    public List<ObjectTypeResponse> ObjectTypes { get; set; } = [];
    public List<AccountServiceResponse> Services { get; set; } = [];
    public List<DeviceResponse> Devices { get; set; } = [];
    public List<SeedModule> Modules { get; set; } = [];
    public List<TranslationModel> Translations { get; set; } = [];
    public List<SearchLicensePlateModel> Vehicles { get; set; } = [];
    public List<SeedHistory> History { get; set; } = [];
    public List<UpdateObjectRequest> Objects { get; set; } = [];
    public List<SeedInstallation> Installations { get; set; } = [];
}

/// <summary>An installation as stored: what the app created and last saved, plus what the server did.</summary>
public class StoredInstallation
{
    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public long Seq { get; set; }
    public CreateInstallationRequest? Create { get; set; }
    /// <summary>The latest PATCH body, whole.</summary>
    public UpdateInstallationRequest? Update { get; set; }
    public int SaveCount { get; set; }
    public EInstallationStatus Status { get; set; }
    public string? Comments { get; set; }
    public DateTime Created { get; set; }
    public DateTime? LastUpdated { get; set; }
    /// <summary>Device linked by sylevex/report-activation.</summary>
    public Guid? LinkedDeviceId { get; set; }
    /// <summary>Object made from ObjectInformation when the app names no object.</summary>
    public Guid? GeneratedObjectId { get; set; }
    public Guid? LastTestId { get; set; }
}

/// <summary>A test and how often each of its steps was run.</summary>
public class StoredTest
{
    public InstallationTestResponse Test { get; set; } = new();
    public Dictionary<Guid, int> Runs { get; } = [];
    public Dictionary<Guid, string?> Values { get; } = [];
}

public record CommandRecord(string DeviceId, string Command, string? Body, DateTime At);
public record ActivationRecord(Guid InstallationId, Guid DeviceId, ActivateSylevexSt2DeviceRequest Request, DateTime At);
public record DeviceChange(string Kind, Guid InstallationId, Guid OldDeviceId, Guid? NewDeviceId, string? Comments, DateTime At);
public record ClaimRecord(string Key, Guid AccountId, DateTime At);

/// <summary>Everything the stand-in knows. Lock <see cref="Sync"/> around reads and writes.</summary>
public class BackendState
{
    public object Sync { get; } = new();
    public UserSettingsResponse User { get; }
    public WhiteLabelConfiguration WhiteLabelConfig { get; }
    public List<SeedAccount> Accounts { get; }
    public List<DeviceTypeResponse> DeviceTypes { get; }
    public List<ObjectTypeResponse> ObjectTypes { get; }
    public List<AccountServiceResponse> Services { get; }
    public List<DeviceResponse> Devices { get; }
    public List<SeedModule> Modules { get; }
    public List<TranslationModel> Translations { get; }
    public List<SearchLicensePlateModel> Vehicles { get; }
    public List<SeedHistory> History { get; }
    public Dictionary<Guid, UpdateObjectRequest> Objects { get; } = [];
    public Dictionary<Guid, StoredInstallation> Installations { get; } = [];
    /// <summary>Device id → the installation it is currently installed by.</summary>
    public Dictionary<Guid, Guid> InstalledDevices { get; } = [];
    public Dictionary<Guid, StoredTest> Tests { get; } = [];
    public List<CommandRecord> Commands { get; } = [];
    public List<ActivationRecord> Activations { get; } = [];
    public List<DeviceChange> DeviceChanges { get; } = [];
    public List<ClaimRecord> Claims { get; } = [];
    private long _seq;

    public static readonly JsonSerializerOptions In = new(JsonSerializerDefaults.Web)
    {
        ReadCommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
        Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() },
    };

    public BackendState(BackendSeed seed)
    {
        User = seed.User;
        WhiteLabelConfig = seed.WhiteLabelConfig;
        Accounts = seed.Accounts;
        DeviceTypes = seed.DeviceTypes;
        ObjectTypes = seed.ObjectTypes;
        Services = seed.Services;
        Devices = seed.Devices;
        Modules = seed.Modules;
        Translations = seed.Translations;
        Vehicles = seed.Vehicles;
        History = seed.History;
        foreach (var dt in DeviceTypes)
        {
            dt.DeviceModules = Modules.Where(m => m.DeviceTypes.Contains(dt.UniqueId))
                .Select(m => new DeviceModuleResponse { UniqueId = m.ModuleUniqueId, ModuleName = m.Name, IsRequired = m.ModuleIsRequired }).ToList();
            dt.FieldsCount = dt.Fields.Count;
        }
        foreach (var d in Devices)
            d.DeviceType = DeviceTypes.FirstOrDefault(t => t.UniqueId == d.DeviceType?.UniqueId) ?? d.DeviceType;
        foreach (var o in seed.Objects) Objects[o.UniqueId] = o;
        foreach (var si in seed.Installations)
        {
            var i = new StoredInstallation
            {
                UniqueId = si.Request.UniqueId, AccountId = si.Request.AccountId ?? Guid.Empty, Seq = ++_seq,
                Update = si.Request, Status = si.Status, Created = si.Created, LastUpdated = si.Created,
            };
            Installations[i.UniqueId] = i;
            if (i.Status == EInstallationStatus.COMPLETED && DeviceIdOf(i) is Guid dev) InstalledDevices[dev] = i.UniqueId;
            if (si.LastTestModules is { Count: > 0 } mods) CreateTest(i, mods);
        }
    }

    public static BackendState Load(string path) =>
        new(JsonSerializer.Deserialize<BackendSeed>(File.ReadAllText(path), In) ?? new BackendSeed());

    // ---- installations ----

    public StoredInstallation CreateInstallation(Guid accountId, CreateInstallationRequest? req)
    {
        var i = new StoredInstallation
        {
            UniqueId = Guid.NewGuid(), AccountId = accountId, Seq = ++_seq, Create = req,
            Status = EInstallationStatus.IN_PROGRESS, Created = DateTime.UtcNow,
        };
        Installations[i.UniqueId] = i;
        return i;
    }

    /// <summary>Stores the PATCH body whole and keeps the object it names or describes.</summary>
    public void Save(StoredInstallation i, UpdateInstallationRequest u)
    {
        i.Update = u;
        i.SaveCount++;
        i.LastUpdated = DateTime.UtcNow;
        if (u.AccountId is Guid acc && acc != Guid.Empty) i.AccountId = acc;
        if (u.ObjectRequest is { } or)
        {
            var id = u.ObjectId ?? (or.UniqueId != Guid.Empty ? or.UniqueId : i.GeneratedObjectId ??= Guid.NewGuid());
            or.UniqueId = id;
            Objects[id] = or;
        }
        else if (u.ObjectId is null && u.ObjectTypeId is Guid ot && Info(u.ObjectInformation) is { Count: > 0 } info)
        {
            var id = i.GeneratedObjectId ??= Guid.NewGuid();
            info.TryGetValue(Constants.Objects.InternalFields.LicensePlateField.ToString(), out var plate);
            Objects[id] = new UpdateObjectRequest
            {
                UniqueId = id, ObjectTypeId = ot, InvoiceOwnerId = i.AccountId, AlarmOwnerId = i.AccountId,
                Name = plate ?? info.Values.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "Object",
                Metadata = info.Where(kv => Guid.TryParse(kv.Key, out _))
                    .Select(kv => new DynamicFieldValue(Guid.Parse(kv.Key), kv.Value ?? "")).ToList(),
            };
        }
    }

    public Guid? DeviceIdOf(StoredInstallation i) => i.Update?.DeviceId ?? i.LinkedDeviceId ?? i.Create?.DeviceId;

    public Guid? ObjectIdOf(StoredInstallation i) =>
        i.Update?.ObjectId ?? (i.Update?.ObjectRequest?.UniqueId is Guid g && g != Guid.Empty ? g : (Guid?)null) ?? i.GeneratedObjectId;

    public DeviceResponse? Device(Guid? id) => id is null ? null : Devices.FirstOrDefault(d => d.UniqueId == id);

    public DeviceResponse? DeviceBySerial(string? serial) =>
        string.IsNullOrEmpty(serial) ? null : Devices.FirstOrDefault(d => string.Equals(d.SerialNumber, serial, StringComparison.OrdinalIgnoreCase));

    public DeviceTypeResponse? DeviceTypeOf(StoredInstallation i)
    {
        var id = i.Update?.DeviceTypeId ?? Device(DeviceIdOf(i))?.DeviceType?.UniqueId;
        return DeviceTypes.FirstOrDefault(t => t.UniqueId == id);
    }

    /// <summary>The full InstallationResponse, built from what is stored.</summary>
    public InstallationResponse BuildInstallation(StoredInstallation i)
    {
        var u = i.Update;
        var device = Device(DeviceIdOf(i));
        var service = Services.FirstOrDefault(s => s.UniqueId == u?.ServiceId);
        var obj = ObjectIdOf(i) is Guid oid ? BuildObject(oid, service) : null;
        return new InstallationResponse
        {
            UniqueId = i.UniqueId,
            Name = u?.Name ?? i.Create?.Name ?? "",
            UserId = u?.UserId ?? i.Create?.UserId ?? User.UniqueId,
            CurrentStep = u?.CurrentStep,
            Account = Account(i.AccountId) ?? new AccountResponse { UniqueId = i.AccountId, Name = "Unknown account" },
            DeviceType = DeviceTypeOf(i)!,
            Device = device is null ? null! : WithoutObject(device),
            ObjectType = ObjectTypes.FirstOrDefault(t => t.UniqueId == u?.ObjectTypeId) ?? obj?.ObjectType!,
            Object = obj!,
            Service = service!,
            Comments = i.Comments,
            Status = i.Status,
            InstallationType = u?.InstallationType ?? i.Create?.InstallationType ?? EInstallationType.NEW,
            PreviousDeviceId = u?.PreviousDeviceId ?? i.Create?.PreviousDeviceId,
            PreviousInstallationId = i.Create?.PreviousInstallationId,
            NewAccountName = u?.CreateAccountRequest?.Name,
            NewAccountEmail = u?.CreateAccountRequest?.Email,
            NewAccountPhone = u?.CreateAccountRequest?.Phone,
            WhiteLabel = (u?.WhiteLabelId is Guid wl ? Account(wl) : null)!,
            InstallationInformation = InfoList(i),
            Created = i.Created,
            CreatedBy = User.UniqueId.ToString(),
            LastUpdated = i.LastUpdated,
        };
    }

    private List<InstallationInformationResponse> InfoList(StoredInstallation i)
    {
        var list = new List<InstallationInformationResponse>();
        void Add(object? info, EInstallationInfoType type)
        {
            foreach (var (key, value) in Info(info))
                if (Guid.TryParse(key, out var field))
                    list.Add(new InstallationInformationResponse
                    {
                        InstallationUniqueId = i.UniqueId, FieldUniqueId = field, FieldLabel = Field(field).Label,
                        Value = value, InformationType = type,
                    });
        }
        Add(i.Update?.ObjectInformation, EInstallationInfoType.OBJECT);
        Add(i.Update?.InstallationInformation, EInstallationInfoType.INSTALLATION);
        Add(i.Update?.ServiceInformation, EInstallationInfoType.SERVICE);
        return list;
    }

    /// <summary>An info field as sent: a JSON string holding a dictionary, or a JSON object.</summary>
    public static Dictionary<string, string?> Info(object? value)
    {
        var d = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
        try
        {
            var e = value switch
            {
                null => default,
                JsonElement je => je,
                string s => JsonSerializer.SerializeToElement(s),
                _ => JsonSerializer.SerializeToElement(value),
            };
            if (e.ValueKind == JsonValueKind.String) e = JsonDocument.Parse(e.GetString()!).RootElement.Clone();
            if (e.ValueKind == JsonValueKind.Object)
                foreach (var p in e.EnumerateObject())
                    d[p.Name] = p.Value.ValueKind switch
                    {
                        JsonValueKind.String => p.Value.GetString(),
                        JsonValueKind.Null => null,
                        _ => p.Value.GetRawText(),
                    };
        }
        catch (JsonException) { }
        return d;
    }

    /// <summary>A field of any seeded object type, device type or service, or a bare one.</summary>
    public FieldResponse Field(Guid id) =>
        ObjectTypes.SelectMany(t => t.Fields).Concat(DeviceTypes.SelectMany(t => t.Fields)).Concat(Services.SelectMany(s => s.Fields))
            .FirstOrDefault(f => f.UniqueId == id)
        ?? new FieldResponse
        {
            UniqueId = id, FieldType = EFieldType.TEXT,
            Label = History.SelectMany(h => h.Metadata).FirstOrDefault(m => m.FieldId == id)?.FieldLabel ?? id.ToString(),
        };

    // ---- accounts, objects, devices ----

    public SeedAccount? SeedAccountById(Guid id) => Accounts.FirstOrDefault(a => a.UniqueId == id);

    public AccountResponse? Account(Guid id) => SeedAccountById(id) is { } a
        ? new AccountResponse { UniqueId = a.UniqueId, Name = a.Name, PhoneNumber = a.PhoneNumber, Description = a.Address!, Status = "ACTIVE" }
        : null;

    public ObjectResponse? BuildObject(Guid id, AccountServiceResponse? service = null)
    {
        if (!Objects.TryGetValue(id, out var o)) return null;
        service ??= Installations.Values.Where(i => ObjectIdOf(i) == id).OrderByDescending(i => i.Seq)
            .Select(i => Services.FirstOrDefault(s => s.UniqueId == i.Update?.ServiceId)).FirstOrDefault(s => s is not null);
        var owner = Account(o.InvoiceOwnerId);
        var user = new SimplifiedUserResponse { UniqueId = User.UniqueId, FirstName = User.FirstName, LastName = User.LastName, Email = User.Email };
        var metadata = (o.Metadata ?? []).Select(m => new ObjectMetadataResponse
        {
            Field = Field(m.FieldUniqueId), Value = m.Value, ReportedOn = DateTime.UtcNow, InformationType = "OBJECT",
        }).ToList();
        return new ObjectResponse
        {
            UniqueId = id, Name = o.Name, ANumber = o.ANumber, Status = "ACTIVE",
            LicensePlate = metadata.FirstOrDefault(m => m.Field.UniqueId == Constants.Objects.InternalFields.LicensePlateField)?.Value!,
            Accounts = owner is null ? [] : [owner],
            Users = owner is null ? [] : [new AccountUserLinkInfoResponse(owner, user)],
            InvoiceOwner = owner, AlarmOwner = Account(o.AlarmOwnerId) ?? owner,
            ObjectType = ObjectTypes.FirstOrDefault(t => t.UniqueId == o.ObjectTypeId)
                ?? new ObjectTypeResponse { UniqueId = o.ObjectTypeId, Name = "Unknown object type" },
            Service = service!, Mileage = o.Mileage, Comments = o.Comments, MultiviewerName = o.MultiviewerName,
            Notifications = new Dictionary<string, bool>(), Installations = [], Groups = [], Metadata = metadata,
        };
    }

    public static DeviceResponseWithoutObject WithoutObject(DeviceResponse d) => new()
    {
        UniqueId = d.UniqueId, Name = d.Name, SerialNumber = d.SerialNumber, Status = d.Status, DeviceType = d.DeviceType,
        ActivationCode = d.ActivationCode, IsOnLine = d.IsOnLine, Metadata = [], DeviceModules = d.DeviceType?.DeviceModules ?? [],
        Created = d.Created,
    };

    // ---- modules and tests ----

    public List<SeedModule> ModulesOf(StoredInstallation i) =>
        DeviceTypeOf(i) is { } dt && Modules.Where(m => m.DeviceTypes.Contains(dt.UniqueId)).ToList() is { Count: > 0 } mods ? mods : Modules;

    public List<TranslationModel> TranslationsFor(IEnumerable<string> keys, int culture)
    {
        var set = keys.ToHashSet(StringComparer.OrdinalIgnoreCase);
        var all = Translations.Where(t => set.Contains(t.TranslationKey)).ToList();
        return all.Where(t => t.Culture == culture).ToList() is { Count: > 0 } c ? c : all;
    }

    public StoredTest CreateTest(StoredInstallation i, IEnumerable<Guid> moduleIds)
    {
        var steps = moduleIds.Distinct().Select(id => Modules.FirstOrDefault(m => m.ModuleUniqueId == id)).OfType<SeedModule>()
            .SelectMany(m => m.Steps.OrderBy(s => s.Order).Select(s => new InstallationTestStepResponse
            {
                UniqueId = Guid.NewGuid(), Status = ETestStatus.NONE,
                ModuleStep = new ModuleStepResponse
                {
                    Id = s.Id, ModuleId = m.ModuleUniqueId, Order = s.Order, StepNumber = s.StepNumber,
                    InstructionKey = Guid.TryParse(s.InstructionKey, out var k) ? k : Guid.Empty,
                    InputType = (StepEnums.EInputType)s.InputType, StepType = (StepEnums.EStepType)s.StepType,
                    StepSubType = (StepEnums.EStepSubType)s.StepSubType, FieldId = Guid.TryParse(s.FieldId, out var f) ? f : null,
                    Value = s.Value ?? "", ConfigurationStep = s.ConfigurationStep, CheckFrequency = s.CheckFrequency,
                },
            })).ToList();
        var t = new StoredTest
        {
            Test = new InstallationTestResponse
            {
                UniqueId = Guid.NewGuid(), InstallationId = i.UniqueId, Status = ETestStatus.NONE,
                InstallationTestSteps = steps, Created = DateTime.UtcNow, CreatedBy = User.UniqueId.ToString(),
            },
        };
        Tests[t.Test.UniqueId] = t;
        i.LastTestId = t.Test.UniqueId;
        return t;
    }

    /// <summary>First run of a step: RUNNING; every later run: SUCCEEDED.</summary>
    public InstallationStepProgressInfo RunStep(StoredInstallation i, StoredTest t, InstallationTestStepResponse step, string? value)
    {
        var runs = t.Runs[step.UniqueId] = t.Runs.GetValueOrDefault(step.UniqueId) + 1;
        if (!string.IsNullOrEmpty(value)) t.Values[step.UniqueId] = value;
        var now = DateTime.UtcNow;
        var done = runs > 1;
        if (done)
        {
            step.Succeeded = true;
            step.Status = ETestStatus.SUCCEEDED;
            step.TestedOn = now;
            if (t.Test.InstallationTestSteps.All(s => s.Succeeded == true))
            {
                t.Test.Succeeded = true;
                t.Test.Status = ETestStatus.SUCCEEDED;
                t.Test.TestedOn = now;
            }
        }
        else step.Status = t.Test.Status = ETestStatus.RUNNING;
        var device = Device(DeviceIdOf(i));
        var fieldId = step.ModuleStep?.FieldId;
        return new InstallationStepProgressInfo
        {
            TestStatus = done ? ETestStatus.SUCCEEDED : ETestStatus.RUNNING,
            LastUpdatedOn = now,
            Info = new InstallationStepInfo
            {
                Device = device?.SerialNumber ?? device?.Name ?? "unknown",
                LastCommunication = now.AddSeconds(-2),
                InternalVoltage = "12.40",
                ExternalVoltage = "12.60",
                Ignition = true,
                CheckProperty = fieldId is Guid fid ? Field(fid).Label : null,
                CheckPropertyValue = done && fieldId is not null ? (t.Values.GetValueOrDefault(step.UniqueId) ?? step.ModuleStep?.Value) : null,
            },
        };
    }

    public InstallationTestResponseWithTranslations WithTranslations(InstallationTestResponse? t)
    {
        if (t is null) return new InstallationTestResponseWithTranslations { InstallationTestSteps = [], Translations = [] };
        var keys = t.InstallationTestSteps.Select(s => s.ModuleStep?.InstructionKey.ToString() ?? "");
        return new InstallationTestResponseWithTranslations
        {
            UniqueId = t.UniqueId, InstallationId = t.InstallationId, Succeeded = t.Succeeded, TestedOn = t.TestedOn,
            Status = t.Status, InstallationTestSteps = t.InstallationTestSteps, Created = t.Created, CreatedBy = t.CreatedBy,
            Translations = TranslationsFor(keys, 1033)
                .Where(x => Guid.TryParse(x.TranslationKey, out _))
                .Select(x => new TranslationResponse { TranslationKey = Guid.Parse(x.TranslationKey), Culture = x.Culture, Text = x.Text }).ToList(),
        };
    }
}
