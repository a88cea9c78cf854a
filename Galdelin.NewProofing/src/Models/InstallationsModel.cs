/*
 * Declares data shapes for installations, objects, owners, users, devices, services, installation
 * modules and their steps, read and written with System.Text.Json. The only logic is a
 * null-tolerant date converter and change notification on a few UI flags. Instances nest:
 * InstallationsModel and Installation point to DeviceType and Service, ObjectInstallaitons carries
 * a Location, owner, object type, users and a list of Installation, and ModuleListModel groups
 * InstallationStep entries, each holding Step items, next to Translation entries. Members typed
 * object or List<object> are not bound to classes; System.Text.Json fills them with JsonElement
 * values. Several classes repeat one member set and differ only in whether counts and dates are
 * nullable, which decides whether a JSON null is accepted or fails the read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.Models
{
    /// <summary>
    /// Has every member of DeviceType plus Currency and Price. Connectivity and FieldsCount are
    /// int? here, so a JSON null leaves them null instead of failing the read, and LastUpdated is
    /// DateTime? where DeviceType takes it as object.
    /// </summary>
    public class DeviceTypeInstallations
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string DeviceManufacturerId { get; set; }
        /// <summary>
        /// Typed object, so System.Text.Json returns a JsonElement here, or null for a JSON null,
        /// and callers must inspect it themselves rather than get a typed manufacturer.
        /// </summary>
        public object DeviceManufacturer { get; set; }
        public int? Connectivity { get; set; }
        public bool SupportsCAN { get; set; }
        public object ImageURL { get; set; }
        public string DeviceManufacturerName { get; set; }
        public object Currency { get; set; }
        public object Price { get; set; }
        public List<object> DeviceProfiles { get; set; }
        public List<object> DeviceTypePictures { get; set; }
        public List<object> DeviceModules { get; set; }
        public List<object> Fields { get; set; }
        public int? FieldsCount { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Non-nullable with no converter attached: a missing Created stays DateTime.MinValue, and
        /// a JSON null makes the whole read fail, unlike ParentObjectTypeInstallations.Deleted.
        /// </summary>
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// Loosely typed counterpart of InstallationsModel with the same member names. Account,
    /// ObjectType, Object, Comments, UpdatedBy and LastUpdated are object and
    /// InstallationInformation is List&lt;object&gt;, so those parts stay raw JSON elements.
    /// ObjectInstallaitons.Installations holds instances of this class.
    /// </summary>
    public class Installation
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public string UserId { get; set; }
        public string CurrentStep { get; set; }
        public object Account { get; set; }
        public DeviceType DeviceType { get; set; }
        public DeviceInstallations Device { get; set; }
        public object ObjectType { get; set; }
        public object Object { get; set; }
        public Service Service { get; set; }
        public object Comments { get; set; }
        public int? Status { get; set; }
        public List<object> InstallationInformation { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// InstallationUniqueId and FieldUniqueId are plain strings, so nothing here checks that they
    /// match an existing installation or field.
    /// </summary>
    public class InstallationInformation
    {
        public string InstallationUniqueId { get; set; }
        public string FieldUniqueId { get; set; }
        public string FieldLabel { get; set; }
        /// <summary>
        /// Stored as text whatever kind of field it belongs to; InformationType is a nullable
        /// number whose meaning is not defined in this class.
        /// </summary>
        public string Value { get; set; }
        public int? InformationType { get; set; }
    }

    /// <summary>
    /// Same members as Location, but Accuracy and Altitude are int? so a JSON null is accepted. Its
    /// LocationProvider member uses the LocationProvider class, whose LocationType is a plain int,
    /// not LocationProviderInstallations.
    /// </summary>
    public class LocationInstallations
    {
        public LocationProvider LocationProvider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int? Accuracy { get; set; }
        public int? Altitude { get; set; }
        public object AltitudeAccuracy { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// Same members as LocationProvider, except that LocationType may hold null.
    /// </summary>
    public class LocationProviderInstallations
    {
        public int? LocationType { get; set; }
        public string Provider { get; set; }
    }

    /// <summary>
    /// Every flag is a plain bool, so a flag absent from the JSON reads as false, and None is
    /// stored like any other flag, with nothing clearing the rest.
    /// </summary>
    public class NotificationsInstallations
    {
        public bool None { get; set; }
        public bool GeofenceIn { get; set; }
        public bool GeofenceOut { get; set; }
        public bool GeofenceInOutsideWorkingHours { get; set; }
        public bool GeofenceOutOutsideWorkingHours { get; set; }
        public bool IgnitionOn { get; set; }
        public bool IgnitionOff { get; set; }
        public bool LowFuel { get; set; }
        public bool NewTripStarted { get; set; }
        public bool PrivateOrBusinessEndTripReminder { get; set; }
    }
    /// <summary>
    /// Deserializing one of these pulls in a whole tree: location, devices, users, owner, object
    /// type, alarm and notification settings, and its installations. Accounts, Metadata and
    /// WorkingHours stay as raw JSON elements.
    /// </summary>
    public class ObjectInstallaitons
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public Location Location { get; set; }
        public string ANumber { get; set; }
        public int? Status { get; set; }
        public List<DeviceInstallations> Devices { get; set; }
        public List<object> Accounts { get; set; }
        public List<UserInstallations> Users { get; set; }
        public OwnerInstallations Owner { get; set; }
        public ObjectTypeInstallations ObjectType { get; set; }
        public string MultiviewerName { get; set; }
        public int? Mileage { get; set; }
        public string Comments { get; set; }
        public AlarmsConfiguration AlarmsConfiguration { get; set; }
        public Notifications Notifications { get; set; }
        public int? RemindersFrom { get; set; }
        public int? RemindersForEvery { get; set; }
        public string ReminderEmail { get; set; }
        public string ReminderName { get; set; }
        /// <summary>
        /// Each entry is the loosely typed Installation, not InstallationsModel, so its account and
        /// object parts arrive as JsonElement values.
        /// </summary>
        public List<Installation> Installations { get; set; }
        public List<object> Metadata { get; set; }
        public object IsWorkingHoursOverriden { get; set; }
        public object WorkingHoursType { get; set; }
        public List<object> WorkingHours { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// Non-nullable, so a JSON null here fails the read, while a missing value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// A name paired with a total; UserInstallations keeps a list of these, and Total may be null.
    /// </summary>
    public class ObjectsCountInstallations
    {
        public string Name { get; set; }
        public int? Total { get; set; }
    }
    /// <summary>
    /// Each count is its own int? next to its list, so a count can be set while the matching list
    /// is null or empty; nothing here keeps them in step. Deleted is DateTime? here, so null is
    /// accepted without any converter.
    /// </summary>
    public class ObjectTypeInstallations
    {
        public string Name { get; set; }
        /// <summary>
        /// Only one parent level is typed: ParentObjectTypeInstallations declares its own
        /// ParentObjectType as object, so any further ancestors stay raw JSON.
        /// </summary>
        public ParentObjectTypeInstallations ParentObjectType { get; set; }
        public object Icon { get; set; }
        public List<object> Fields { get; set; }
        public int? FieldsCount { get; set; }
        public List<object> DeviceTypes { get; set; }
        public int? DeviceTypesCount { get; set; }
        public List<object> Services { get; set; }
        public int? ServicesCount { get; set; }
        public int? ObjectsCount { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Many members are typed object and each becomes a JsonElement on read, so code reading
    /// PhoneNumber, BillingAddress and the like must unpack it itself. Status, CustomerType,
    /// VatShifted and WorkingHoursType are strings, so their allowed values are not checked here.
    /// </summary>
    public class OwnerInstallations
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public object DebtorNumber { get; set; }
        public object ResellerReference { get; set; }
        public string CustomerType { get; set; }
        public object Website { get; set; }
        public object PhoneNumber { get; set; }
        public string KvkcocNumber { get; set; }
        public object Description { get; set; }
        public string WorkingHoursType { get; set; }
        public object AccountNumber { get; set; }
        public object AccountType { get; set; }
        public object AccountIndustry { get; set; }
        public object Boboid { get; set; }
        public object Notes { get; set; }
        public object AccountOwner { get; set; }
        public object MultiViewerId { get; set; }
        public object AfasDebitNumber { get; set; }
        public object BillingAddress { get; set; }
        public object BankAccount { get; set; }
        public object VatNumber { get; set; }
        public string VatShifted { get; set; }
        /// <summary>
        /// Null when the JSON gives null; reading it with .Value without a check throws in that
        /// case.
        /// </summary>
        public int? PaymentTermInDays { get; set; }
        public string PaymentMethod { get; set; }
        public object VisitingAddress { get; set; }
        public object ShippingAddress { get; set; }
        public string Status { get; set; }
        public AlarmsConfiguration AlarmsConfiguration { get; set; }
        public int? UsersCount { get; set; }
        public int? ObjectsCount { get; set; }
        public List<object> LinkedObjects { get; set; }
        public List<object> Countries { get; set; }
        public List<object> WorkingHours { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Has the same members as ObjectTypeInstallations, except that ParentObjectType is object and
    /// Deleted is a non-nullable DateTime read through the nested converter.
    /// </summary>
    public class ParentObjectTypeInstallations
    {
        public string Name { get; set; }
        public object ParentObjectType { get; set; }
        public object Icon { get; set; }
        public List<object> Fields { get; set; }
        public int? FieldsCount { get; set; }
        public List<object> DeviceTypes { get; set; }
        public int? DeviceTypesCount { get; set; }
        public List<object> Services { get; set; }
        public int? ServicesCount { get; set; }
        public int? ObjectsCount { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        /// <summary>
        /// Non-nullable DateTime. A JSON null here is read as default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        [JsonConverter(typeof(NullAsDefaultDateConverter))]
        public DateTime Deleted { get; set; }
        /// <summary>
        /// Independent of Deleted: the converter turns a null Deleted into the default date but
        /// leaves this flag as sent, so neither value is derived from the other.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Private and attached only to Deleted above, so every other DateTime member in this
        /// document uses the serializer's default handling.
        /// </summary>
        private sealed class NullAsDefaultDateConverter : JsonConverter<DateTime>
        {
            /// <summary>
            /// Without this override System.Text.Json does not call the converter for a null token
            /// on a value type and fails the read instead; returning true sends null into Read.
            /// </summary>
            public override bool HandleNull => true;

            /// <summary>
            /// Only the null token gets lenient treatment: an ISO 8601 string is parsed by
            /// GetDateTime, while a number token or a string in another format makes GetDateTime
            /// throw.
            /// </summary>
            public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
                => reader.TokenType == JsonTokenType.Null ? default : reader.GetDateTime();

            /// <summary>
            /// Always writes a string, never null, so a Deleted that was read from null is written
            /// back as the text of the default date and a round trip does not restore the null.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
                => writer.WriteStringValue(value);
        }
    }
    /// <summary>
    /// Typed view of an installation: Account, Device, ObjectType, Object and
    /// InstallationInformation are concrete classes, so their JSON is bound into those classes
    /// instead of staying raw elements as in Installation.
    /// </summary>
    public class InstallationsModel
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public string UserId { get; set; }
        public string CurrentStep { get; set; }
        public AccountInstallations Account { get; set; }
        public DeviceType DeviceType { get; set; }
        public DeviceInstallations Device { get; set; }
        public ObjectTypeInstallations ObjectType { get; set; }
        public ObjectInstallaitons Object { get; set; }
        public Service Service { get; set; }
        public string Comments { get; set; }
        public int? Status { get; set; }
        public List<InstallationInformation> InstallationInformation { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// DateTime? here, while Installation takes LastUpdated as object, so only this class
        /// parses it as a date.
        /// </summary>
        public DateTime? LastUpdated { get; set; }
        /// <summary>
        /// The ? is only a nullable annotation; at run time this behaves as object, and a non-null
        /// value arrives as a JsonElement.
        /// </summary>
        public object? DeletedBy { get; set; }
        public object? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Same members as Service, but the counts are int?, Created and LastUpdated are non-nullable
    /// DateTime, and DeletedBy and Deleted are object, whereas Service takes its dates as DateTime?
    /// and DeletedBy as string.
    /// </summary>
    public class ServiceInstallations
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public List<object> Fields { get; set; }
        public List<object> ServiceDeviceTypes { get; set; }
        public int? ObjectTypesCount { get; set; }
        public int? FieldsCount { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    public class UserInstallations
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PreferredLanguage { get; set; }
        public object DallasKey { get; set; }
        public object HomeAddress { get; set; }
        public string UniqueId { get; set; }
        /// <summary>
        /// Totals come as a list of name and total pairs rather than a single number.
        /// </summary>
        public List<ObjectsCountInstallations> ObjectsCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Holds two free-form strings; it is not tied to Translation, whose Culture is an int.
    /// </summary>
    public class LanguageModel
    {
        public string LanguageName { get; set; }
        public string TranslateLanguage { get; set; }
    }
    /// <summary>
    /// The two lists are independent, and nothing here enforces any link between one step and one
    /// translation.
    /// </summary>
    public class ModuleListModel
    {
        public List<InstallationStep> InstallationSteps { get; set; }
        
        public List<Translation> Translations { get; set; }
    }
    /// <summary>
    /// Carries a module's Steps plus UI flags for selection and drag-and-drop. Only the three flag
    /// properties raise PropertyChanged, so changing Name, Steps or ModuleIsRequired after binding
    /// sends no notification.
    /// </summary>
    public class InstallationStep : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Top level raise event method 
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The ?. reads the delegate once, so with no subscribers the call does nothing and
            // does not throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public string ModuleUniqueId { get; set; }
        public int ModuleId { get; set; }
        public string Name { get; set; }
        public List<Step> Steps { get; set; }
        /// <summary>
        /// Nullable, unlike ModulesModel.IsRequired, so it has three states: required, not
        /// required, or not sent.
        /// </summary>
        public bool? ModuleIsRequired { get; set; }
        [JsonIgnore]
        private bool _isSelected;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change, so listeners must tolerate repeated events.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChangedEvent(nameof(IsSelected));
            }
        }

        private bool _isBeingDragged;
        /// <summary>
        /// JsonIgnore sits on the property itself, so IsBeingDragged is left out of written JSON
        /// and any value for it in a payload is ignored on read.
        /// </summary>
        [JsonIgnore]
        public bool IsBeingDragged
        {
            get => _isBeingDragged;
            set
            {
                _isBeingDragged = value;
                RaisePropertyChangedEvent(nameof(IsBeingDragged));
            }
        }

        private bool _isBeingDraggedOver;
        /// <summary>
        /// Same pattern as IsBeingDragged: excluded from JSON and raising PropertyChanged on every
        /// set.
        /// </summary>
        [JsonIgnore]
        public bool IsBeingDraggedOver
        {
            get => _isBeingDraggedOver;
            set
            {
                _isBeingDraggedOver = value;
                RaisePropertyChangedEvent(nameof(IsBeingDraggedOver));
            }
        }
    }
    /// <summary>
    /// Plain data with no change notification. InputType, StepType and StepSubType are raw ints
    /// whose meanings are not defined here, and Order and StepNumber are stored side by side with
    /// no check that they agree.
    /// </summary>
    public class Step
    {
        public int Id { get; set; }
        /// <summary>
        /// Typed object, so any module data sent with a step stays a JsonElement; ModuleId is the
        /// typed link.
        /// </summary>
        public object Module { get; set; }
        public int ModuleId { get; set; }
        public int Order { get; set; }
        public string InstructionKey { get; set; }
        public int StepNumber { get; set; }
        public int InputType { get; set; }
        public int StepType { get; set; }
        public int StepSubType { get; set; }
        public string FieldId { get; set; }
        public string Value { get; set; }
        public bool ConfigurationStep { get; set; }
        public int? CheckFrequency { get; set; }
    }
    /// <summary>
    /// A text keyed by TranslationKey and a numeric Culture, plus two state flags that notify on
    /// every set.
    /// </summary>
    public class Translation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Top level raise event method 
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public int Id { get; set; }
        public int Culture { get; set; }
        public string Text { get; set; }
        public string TranslationKey { get; set; }
        [JsonIgnore]
        private bool _isSuccessfull;
        /// <summary>
        /// IsSuccessfull and IsRunning are independent booleans; setting one never changes the
        /// other, so callers must set both to keep them consistent.
        /// </summary>
        public bool IsSuccessfull
        {
            get => _isSuccessfull;
            set
            {
                _isSuccessfull = value;
                RaisePropertyChangedEvent(nameof(IsSuccessfull));
            }
        }
        [JsonIgnore]
        private bool _isRunning;
        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                _isRunning = value;
                RaisePropertyChangedEvent(nameof(IsRunning));
            }
        }
    }
    /// <summary>
    /// Only IsSelected notifies; the rest is plain data, and IsRequired is a non-nullable bool that
    /// reads false when missing.
    /// </summary>
    public class ModulesModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Top level raise event method 
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public string UniqueId { get; set; }
        public string ModuleName { get; set; }
        public bool IsRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object? DeletedBy { get; set; }
        public object? Deleted { get; set; }
        public bool IsDeleted { get; set; }
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChangedEvent(nameof(IsSelected));
            }
        }
    }
    /// <summary>
    /// Typed variant of the object-type shape: Fields and Services are lists of Field and Service,
    /// and the four counts are plain int, so a JSON null for any of them fails the read and a
    /// missing count stays 0.
    /// </summary>
    public class ObjectTypesModel
    {
        public string Name { get; set; }
        public object ParentObjectType { get; set; }
        public object Icon { get; set; }
        public List<Field> Fields { get; set; }
        public int FieldsCount { get; set; }
        public List<object> DeviceTypes { get; set; }
        public int DeviceTypesCount { get; set; }
        public List<Service> Services { get; set; }
        public int ServicesCount { get; set; }
        public int ObjectsCount { get; set; }
        public string UniqueId { get; set; }
        public object CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// MaxLength and OnlyNumbers are only stored here; nothing in this class applies them to input,
    /// and a missing MaxLength reads as 0.
    /// </summary>
    public class Field
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public bool IsRequired { get; set; }
        public int FieldType { get; set; }
        public int MaxLength { get; set; }
        public bool OnlyNumbers { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string? DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Used by Installation, InstallationsModel and ObjectTypesModel.Services; Created, LastUpdated
    /// and Deleted are all DateTime?, so none of them rejects a JSON null.
    /// </summary>
    public class Service
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public List<object> Fields { get; set; }
        public List<object> ServiceDeviceTypes { get; set; }
        public int ObjectTypesCount { get; set; }
        public int FieldsCount { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Shared by ObjectInstallaitons and OwnerInstallations. Each alarm is its own bool and None is
    /// one more flag, so nothing stops None being true alongside other flags.
    /// </summary>
    public class AlarmsConfiguration
    {
        public bool None { get; set; }
        public bool LandBorderCrossing { get; set; }
        public bool CarAlarm { get; set; }
        public bool AwayAlarm { get; set; }
        public bool PanicButtonPressed { get; set; }
        public bool Movement { get; set; }
        public bool ExternalVoltageHigh { get; set; }
        public bool BatteryDisconnected { get; set; }
        public bool IgnitionOn { get; set; }
    }
    /// <summary>
    /// LastBatteryValue and Status are strings, so any numeric or coded meaning has to be parsed by
    /// callers; IsOnLine reads false when absent.
    /// </summary>
    public class SearchDevice
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public DeviceType DeviceType { get; set; }
        public object Object { get; set; }
        public List<object> DeviceModules { get; set; }
        public string LastReceivedNetwork { get; set; }
        public bool IsOnLine { get; set; }
        public string LastBatteryValue { get; set; }
        public string Status { get; set; }
        public string ActivationCode { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
        public string SerialNumber { get; set; }
    }
    /// <summary>
    /// Referenced by Installation, InstallationsModel and SearchDevice. Connectivity and
    /// FieldsCount are plain int, so a JSON null for either fails the read, and a missing value
    /// reads as 0.
    /// </summary>
    public class DeviceType
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string DeviceManufacturerId { get; set; }
        public object DeviceManufacturer { get; set; }
        public int Connectivity { get; set; }
        public bool SupportsCAN { get; set; }
        public object ImageURL { get; set; }
        public string DeviceManufacturerName { get; set; }
        public List<object> DeviceProfiles { get; set; }
        public List<object> DeviceTypePictures { get; set; }
        public List<object> DeviceModules { get; set; }
        public List<object> Fields { get; set; }
        public int FieldsCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Used by ObjectInstallaitons. Accuracy and Altitude are int, so a fractional JSON number or a
    /// null for them fails the read, and a missing value reads as 0.
    /// </summary>
    public class Location
    {
        public LocationProvider LocationProvider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Accuracy { get; set; }
        public int Altitude { get; set; }
        public object AltitudeAccuracy { get; set; }
        public DateTime Date { get; set; }
    }
    /// <summary>
    /// Shared by Location and LocationInstallations; LocationType is a raw int with no meaning
    /// defined here.
    /// </summary>
    public class LocationProvider
    {
        public int LocationType { get; set; }
        public string Provider { get; set; }
    }
}
