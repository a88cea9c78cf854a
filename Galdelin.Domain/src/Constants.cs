/*
 * Central catalogue of fixed identifiers read by the rest of the domain: the culture list, seeded
 * account and user keys, message-queue names, claim and header names, role ids, and Guid keys for
 * fields, modules, alarms, services, device types, installation steps, features and parameters.
 * Nothing here calls other code; readers rely on each value matching stored data and outside
 * configuration exactly. Text members are const and get compiled into every caller, while Guid and
 * collection members are static readonly and are built by their own class's type initializer on
 * first access. Several nested classes reuse the same member names with different values, so
 * references must be qualified by the enclosing class.
 */
using Galdelin.Domain.Globalization;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Galdelin.Domain
{
    /// <summary>
    /// Only SupportedLanguages is initialized by this outer class. Each nested class has its own
    /// static initializer, so reading Constants.Alarms.CarAlarm does not build the language array,
    /// and reading a const member starts no initializer at all.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Built when Constants is first initialized. CultureInfo.GetCultureInfo throws
        /// CultureNotFoundException for an identifier the runtime does not know, and that would
        /// surface as a TypeInitializationException on every later access to this field. The
        /// readonly modifier fixes only the array reference, and the element order here is the
        /// order callers see when they enumerate.
        /// </summary>
        public static readonly LanguageInfo[] SupportedLanguages = {
            new LanguageInfo(CultureInfo.GetCultureInfo(1033)), // English
            new LanguageInfo(CultureInfo.GetCultureInfo(1043)), // Dutch
            new LanguageInfo(CultureInfo.GetCultureInfo(12)),   // French
            new LanguageInfo(CultureInfo.GetCultureInfo(7)),    // German
        };

        /// <summary>
        /// The two members are named as a pair, a text key and a numeric key. Changing one without
        /// the other, or without the stored record they refer to, leaves them pointing at different
        /// things.
        /// </summary>
        public class Accounts
        {
            /// <summary>
            /// Held as a string, not a Guid, so callers either compare text or parse it themselves.
            /// A plain string comparison is case-sensitive, whereas two parsed Guids compare equal
            /// regardless of the letter case they were written in.
            /// </summary>
            public const string DEFAULT_ACCOUNT_UNIQUE_ID = "1602FE1B-9094-497B-AFA6-0BEFED507214";
            public const long DEFAULT_ACCOUNT_ID = 1;
        }

        /// <summary>
        /// Each user entry pairs a text key with a numeric key, in the same way as Accounts.
        /// </summary>
        public class Users
        {
            public const string DEFAULT_DEV_USER_UNIQUE_ID = "DC431085-9380-4B31-9537-910235B4BF69";
            public const long DEFAULT_DEV_USER_ID = 1;
            public const string DEFAULT_SYSTEM_USER_UNIQUE_ID = "EDB48DFB-26C2-4D7E-81F7-70725994A5B9";
            /// <summary>
            /// The value -1 lies below every positive id, so it can never equal DEFAULT_DEV_USER_ID
            /// (1) or any other positively numbered user.
            /// </summary>
            public const long DEFAULT_SYSTEM_USER_ID = -1;
        }


        /// <summary>
        /// Queue names are matched by exact text against whatever the messaging setup declares.
        /// Because these are const, their text is copied into each calling assembly at build time,
        /// so renaming one reaches only assemblies that are rebuilt. Older builds keep using the
        /// old name.
        /// </summary>
        public class Queues
        {
            public const string ACCOUNTS_QUEUE = "accounts";
            public const string FIELDS_QUEUE = "fields";
            public const string ICONS_QUEUE = "icons";
            public const string IDENTITY_QUEUE = "identity";
            public const string SUBSCRIPTIONS_QUEUE = "subscriptions";
            public const string SERVICES_QUEUE = "services";
            public const string DEVICE_TYPES_QUEUE = "devicetypes";
            public const string DEVICE_TYPE_PICTURES_QUEUE = "devicetype-pictures";
            public const string DEVICE_PROFILES_QUEUE = "deviceprofiles";
            public const string DEVICE_PROFILE_CONFIGURATIONS_QUEUE = "deviceprofileconfigurations";
            public const string DEVICE_MANUFACTURERS_QUEUE = "devicemanufacturers";
            public const string DEVICE_MODULES_QUEUE = "devicemodules";
            public const string OBJECTS_QUEUE = "objects";
            public const string OBJECT_TYPES_QUEUE = "objecttypes";
            public const string ALARMS_QUEUE = "alarms";
            /// <summary>
            /// This is a separate queue name from ALARMS_QUEUE, so messages sent to one are never
            /// read from the other.
            /// </summary>
            public const string ALARMS_DELAY_QUEUE = "alarms-delay";
            public const string INSTALLATIONS_QUEUE = "installations";
            public const string DEVICES_QUEUE = "devices";
            public const string FIETS_GESTOLEN_QUEUE = "fietsgestolen";
            public const string ACTIVATION_PORTAL_QUEUE = "activation-portal";
            public const string GROUPS_QUEUE = "groups";
            public const string MOBILE_RED_QUEUE = "mobile-red";
            public const string SIMCARDS_QUEUE = "simcards";
            public const string RIDES_QUEUE = "rides";
            public const string SESSIONS_QUEUE = "sessions";
            public const string WHITE_LABELS_QUEUE = "white-labels";
            public const string CUSTOMER_IDENTITY_QUEUE = "customer-identity";
            public const string WEBHOOK_QUEUE = "webhook";
            public const string NOTIFICATIONS_QUEUE = "notifications";
            public const string REPORTS_QUEUE = "reports";

            /// <summary>
            /// Every event queue name carries an "events-" prefix, which keeps it apart from the
            /// work queues above. IDENTITY_QUEUE here hides Queues.IDENTITY_QUEUE within this
            /// class. Code inside Events that writes the bare name gets "events-identity", while
            /// callers outside must write Queues.Events.IDENTITY_QUEUE to reach this value.
            /// </summary>
            public class Events
            {
                public const string ADMIN_PORTAL_QUEUE = "events-admin-portal";
                public const string CUSTOMER_PORTAL_QUEUE = "events-customer-portal";
                public const string IDENTITY_QUEUE = "events-identity";
            }
        }

        /// <summary>
        /// Claim type names are keys. The side that writes a claim and the side that reads it back
        /// must use the same text, so editing a value here splits them apart.
        /// </summary>
        public class Claims
        {
            public const string USER_ID_CLAIM = "UserId";
            public const string USER_EMAIL_CLAIM = "UserEmail";
            public const string CLIENTS_CLAIM = "Clients";
            public const string CLIENTS_ROLE_CLAIM = "ClientRole";

            public const string TENANT_CLAIM = "Tenant";
            public const string ROLE_CLAIM = "Role";
        }

        /// <summary>
        /// Both role lists are filled when Roles is initialized, by parsing the nested string
        /// constants. Those constants are const and resolved at compile time, so declaring Internal
        /// and Client after the lists causes no initialization-order problem.
        /// </summary>
        public class Roles
        {
            /// <summary>
            /// Holds six internal role ids in declaration order. The readonly modifier fixes only
            /// the list reference, so Add or Remove on it changes the single instance shared by
            /// every caller in the process. A malformed constant in Internal would make Guid.Parse
            /// throw FormatException and fail initialization of Roles.
            /// </summary>
            public static readonly List<Guid> INTERNAL_ROLES = new List<Guid>() {
                 Guid.Parse(Internal.SUPERADMIN),
                 Guid.Parse(Internal.MODERATOR),
                 Guid.Parse(Internal.CUSTOMER_SERVICE),
                 Guid.Parse(Internal.ALARM_DESK),
                 Guid.Parse(Internal.INSTALLER),
                 Guid.Parse(Internal.VIEW_ONLY)
            };

            /// <summary>
            /// Holds four client role ids. Every Client value shares its first three groups with
            /// Internal.SUPERADMIN, so checks must compare full values. A prefix test would treat
            /// client roles and the super admin role as the same.
            /// </summary>
            public static readonly List<Guid> CLIENT_ROLES = new List<Guid>() {
                 Guid.Parse(Client.ADMIN),
                 Guid.Parse(Client.MANAGER),
                 Guid.Parse(Client.VIEWONLY),
                 Guid.Parse(Client.DRIVER)
            };

            /// <summary>
            /// Kept as strings rather than Guid, so they can serve where C# requires a compile-time
            /// constant, such as attribute arguments or switch case labels. A Guid cannot appear in
            /// either place.
            /// </summary>
            public class Internal
            {
                public const string SUPERADMIN = "9EFB5CD2-FFC2-4792-9D02-FD562A938041";
                public const string MODERATOR = "7071C005-3682-483A-BFEB-B572829E44B9";
                public const string CUSTOMER_SERVICE = "6003721C-EC1E-4975-B450-73DE6FB886F0";
                public const string ALARM_DESK = "49D2AC5D-9A8C-4E56-ADAF-17F72DE77CAA";
                public const string INSTALLER = "095C2029-67E0-4A32-9B82-8149D5923740";
                public const string VIEW_ONLY = "48C1220C-5909-40B1-A37C-E2DA16874928";
            }

            public class Client
            {
                public const string ADMIN = "9EFB5CD2-FFC2-4792-9D02-A45EAB94B2ED";
                public const string MANAGER = "9EFB5CD2-FFC2-4792-9D02-F613ACAAB6A5";
                public const string VIEWONLY = "9EFB5CD2-FFC2-4792-9D02-6EE5D435C0A9";
                public const string DRIVER = "9EFB5CD2-FFC2-4792-9D02-DD33DC6D4C3E";
            }
        }

        public class Objects
        {
            /// <summary>
            /// Guid keys for object fields. Letter casing differs between values:
            /// LicensePlateField, CO2Emissions, RSLabelNumber, YearPrivateMileage and DriverName
            /// are written in upper case, and most others in lower case. Guid.Parse ignores case,
            /// so the resulting Guid is the same either way.
            /// </summary>
            public class InternalFields
            {
                public static readonly Guid SPEED = Guid.Parse("0001d822-89e5-4f9c-ba65-e3257e4bd338");
                public static readonly Guid BATTERY_VOLTAGE = Guid.Parse("c79f9295-1b66-4344-a445-389ba62e12c2");
                public static readonly Guid DRIVER_ID = Guid.Parse("32eac392-1551-4815-9266-d2d9e018dec2");
                public static readonly Guid MILEAGE = Guid.Parse("08a1a269-37de-4610-9959-713b7901fda5");

                public static readonly Guid BrandField = Guid.Parse("ed57efc4-6bb7-41c5-bab3-9c14da256d1b");
                public static readonly Guid ModelField = Guid.Parse("7607a77a-219d-476f-98c8-4b74ed1e6c42");
                public static readonly Guid ColorField = Guid.Parse("daaab610-d5cc-4329-9d87-5210c1a0563f");
                public static readonly Guid VinField = Guid.Parse("26472bed-3f6c-4a9f-b337-d9a75a6791d3");
                public static readonly Guid VinLocationField = Guid.Parse("c943c6bb-5e75-49a9-8c4a-b8029f2fca0d");
                public static readonly Guid SerialNumberField = Guid.Parse("5f0d7188-e019-44a2-9900-3681019cfae6");
                public static readonly Guid MotorIdField = Guid.Parse("ef7d6f6c-a1e5-4500-8b87-ab37c1a7f1a7");
                public static readonly Guid LockNumber1Field = Guid.Parse("54eaa6db-9c68-4b74-976a-53e9b458a9ba");
                public static readonly Guid LockNumber2Field = Guid.Parse("ed56e961-6643-48a8-b872-3bb43dc0ca2c");
                public static readonly Guid InsuranceCompanyField = Guid.Parse("ec95f8dc-5712-4411-9ff4-e787c08c2238");
                public static readonly Guid DealerField = Guid.Parse("81e76571-723d-4fd4-9029-09b9618d91a8");
                public static readonly Guid PolicyField = Guid.Parse("700df3a7-b6f9-43f7-b46d-9f639b051c1f");

                public static readonly Guid LicensePlateField = Guid.Parse("DDA552A6-D955-41E3-90F5-F08D38554112");
                public static readonly Guid IgnitionField = Guid.Parse("2d8a9037-5534-4402-8a2a-dfc15fef8c2b");
                public static readonly Guid IgnitionHours = Guid.Parse("0b542f53-78b3-4acc-b47b-262e9a9761d8");
                public static readonly Guid ImmobilizerEnabledField = Guid.Parse("e0757546-269a-4a6c-bb7e-5b33010a10df");
                public static readonly Guid BatteryTemperatureField = Guid.Parse("9e34aa69-7256-4e8b-85cb-88bfdc45fe29");
                public static readonly Guid AlarmField = Guid.Parse("b4c285e3-9f0d-4a5c-9d61-c39e1aab3298");
                public static readonly Guid CanBusAlarmField = Guid.Parse("d4f936c3-526c-492a-8643-aba5e5148c49");
                public static readonly Guid PanicButtonField = Guid.Parse("235e9f39-0e1c-41f3-a982-511d1fedf2a8");
                public static readonly Guid PZSwitchField = Guid.Parse("199e026c-9248-4d41-95cb-a092ef8ab216");
                public static readonly Guid IsOperatingField = Guid.Parse("bd994274-8288-4183-a115-675ad5f6ce03");
                public static readonly Guid IsForwardPtoRunningField = Guid.Parse("9c210aad-696e-47cb-a8e0-f435d13a60b4");
                public static readonly Guid IsRearPtoRunningField = Guid.Parse("f290a371-a04b-4329-8149-a7c29fe3742d");
                public static readonly Guid ExternalVoltageField = Guid.Parse("4a115888-3130-4a9f-abc0-0d3b85882af5");
                public static readonly Guid RunningHoursField = Guid.Parse("3b0a3e75-acbc-4d5e-963e-b653fd796be0");
                public static readonly Guid InitialRunningHoursField = Guid.Parse("b2a43421-9af2-42cb-bb5d-4abdb99835f2");

                /// <summary>
                /// EngineRunningField and IsEngineRunning are separate keys with different values.
                /// Data stored under one is not found by a lookup with the other.
                /// </summary>
                public static readonly Guid EngineRunningField = Guid.Parse("1caafad9-af4a-4caa-a4c7-08c6b9aaf683");
                public static readonly Guid IsEngineRunning = Guid.Parse("1cfcba9e-a4ae-49aa-a53e-6282152c8fbb");
                public static readonly Guid GpsPosition = Guid.Parse("17a61c97-d122-4e45-9928-ecf711b9b072");
                public static readonly Guid ValidGPS = Guid.Parse("f36a110a-4fe3-4e56-b193-d6a3615c2e3f");
                public static readonly Guid SatellitesInUse = Guid.Parse("8bd0bc01-8a5a-4c51-a64f-e5d45461fcd4");
                public static readonly Guid ContactOn = Guid.Parse("cce4b3f0-eedb-4fdb-9229-1c882d6336c7");
                public static readonly Guid OperatingTime = Guid.Parse("3602fa5f-bec0-481e-8d63-6cea166fd1d7");
                public static readonly Guid LojackCertificateNumber = Guid.Parse("86930145-ca76-4810-9d00-4727bc10c4d9");
                /// <summary>
                /// This Pto key differs from Devices.Modules.Pto, and also from the Pto class among
                /// the installation steps, so the qualifier decides which one is meant.
                /// </summary>
                public static readonly Guid Pto = Guid.Parse("5f15a894-6592-42ae-a895-0c90f4d56221");
                public static readonly Guid PtoHours = Guid.Parse("bef5a481-4f1e-4704-ba73-40b7bd0808e5");
                public static readonly Guid ImmobilizerWireColor = Guid.Parse("75e8249d-06ab-41cd-959b-166324dbba40");
                public static readonly Guid ImmobilizerConnectorPosition = Guid.Parse("47b32d53-350f-4879-939b-b7c6e3e57d3b");
                public static readonly Guid BuiltYear = Guid.Parse("fa9b302b-3529-4363-b5a4-37c57883ddac");
                public static readonly Guid Description = Guid.Parse("34d3e682-a875-45ca-993c-6d256bdb3555");
                public static readonly Guid FleetNumber = Guid.Parse("0aff358d-2c5f-43c9-bce8-aa2a782750d7");
                public static readonly Guid InitialMileage = Guid.Parse("0e9e563c-ea1d-43fb-964d-147f7208b466");

                /// <summary>
                /// These four location keys, along with BLEMacAddress below, are exposed again
                /// under Devices.InternalFields with the same values.
                /// </summary>
                public static readonly Guid ModuleLocation = Guid.Parse("dde82646-f701-4859-8600-d1dab038bb45");
                public static readonly Guid Location30Plus = Guid.Parse("ba0cd008-14c4-45aa-a33c-190e3c76e3bd");
                public static readonly Guid Location15Plus = Guid.Parse("3850e995-6df0-4287-ae19-aa9d4ad4fc66");
                public static readonly Guid Location30Min = Guid.Parse("09e6b829-2342-41e0-9c41-897d289eb3c7");

                public static readonly Guid BLEMacAddress = Guid.Parse("5a33d0b2-e950-41cb-a330-aceb3d0f7e8d");

                public static readonly Guid EventMessage = Guid.Parse("cacb6476-1226-43db-b997-0b05ae39df66");
                public static readonly Guid SequenceNumber = Guid.Parse("69760d0e-bbf4-43d7-bdfc-9c724f44106c");
                public static readonly Guid ReportedMileage = Guid.Parse("54b11f3f-1e17-4f54-95b9-4d396f8f62dd");
                public static readonly Guid CO2Emissions = Guid.Parse("DE94C12E-C707-4633-BF06-C88B4AB1D3B2");
                public static readonly Guid Direction = Guid.Parse("e6fe7aca-b0e7-40ef-a2c0-a5eee64ca68a");
                public static readonly Guid RSLabelNumber = Guid.Parse("AFCDD71B-3A79-4682-BC77-6E260CAF1EB2");
                public static readonly Guid CorrectionOffset = Guid.Parse("c8903e16-222e-49c7-be86-ace132c2c0d1");
                public static readonly Guid YearPrivateMileage = Guid.Parse("C4D362C3-E992-4C79-80CD-7B7C6150258D");
                public static readonly Guid DriverName = Guid.Parse("72232E37-D7B8-4C6E-BA7C-029A5405ACEE");

                /// <summary>
                /// Nested under InternalFields, so these keys are reached as
                /// Objects.InternalFields.VTracer.Rssi and so on, not directly under
                /// InternalFields.
                /// </summary>
                public class VTracer
                {
                    public static readonly Guid Rssi = Guid.Parse("ca20bdb3-8d22-4123-8421-337afbd59781");
                    public static readonly Guid Snr = Guid.Parse("d4902108-798d-4995-8a7e-0d7f917a4212");
                    public static readonly Guid DevEui = Guid.Parse("c9e97ab0-6004-4c0f-b494-6f0105c72e18");
                    public static readonly Guid LastReceivedNetwork = Guid.Parse("f65e0390-e14f-4104-88d3-e7da8e4c4183");
                }
            }

            /// <summary>
            /// Certificate class codes are strings, so "4" and the number 4 are not
            /// interchangeable. Callers must compare text.
            /// </summary>
            public class Certificates
            {
                public const string Class_4_Code = "4";
                public const string Class_5_Code = "5";
            }
        }

        public class ObjectTypes
        {
            public static readonly Guid IndustrialMachines = Guid.Parse("364120ba-5c3d-473f-b522-bbe9a7be5d8c");
        }

        /// <summary>
        /// Groups the module keys and the device-side field keys under one class.
        /// </summary>
        public class Devices
        {

            /// <summary>
            /// Keys for device modules. PanicButton here is a different value from
            /// Alarms.PanicButton and from Objects.InternalFields.PanicButtonField, so each of the
            /// three names refers to a separate key.
            /// </summary>
            public class Modules
            {
                public static readonly Guid Ignition = Guid.Parse("e5af0fce-7dcc-4467-8074-ac66e4224fb5");
                public static readonly Guid RunningHours = Guid.Parse("410a0b15-3ead-42c1-82b9-8048d6ce8fd6");
                public static readonly Guid Gps = Guid.Parse("85d3fbb7-637f-4866-8dad-e5d183cf92b4");
                public static readonly Guid IdReader = Guid.Parse("2658c206-26fc-494a-9801-bbda5d45b9c3");
                /// <summary>
                /// Class5Alarm, LegacyClass5Alarm and DigitalClass5Alarm are three distinct keys.
                /// Code matching one of them does not match the other two.
                /// </summary>
                public static readonly Guid Class5Alarm = Guid.Parse("e5f95b74-3394-44bb-8e7e-db1605c366a2");
                public static readonly Guid Lojack = Guid.Parse("5a9b1b70-d2c2-4c13-b605-e69aa8fda292");
                public static readonly Guid Plaatlos = Guid.Parse("e175a1cc-1b83-48f2-97fb-0de4dfcada29");
                public static readonly Guid Pto = Guid.Parse("26d11292-24c1-41f9-b3d4-4ef4c3e28304");
                public static readonly Guid PZSwitch = Guid.Parse("96c16aa0-ad5a-40bc-a79d-125923b7ebe9");
                public static readonly Guid TripMonitoring = Guid.Parse("a04264dd-fb79-42da-91bc-cff463eed5b9");
                public static readonly Guid Immobilizer = Guid.Parse("53a2593c-a551-4add-b72d-f667d5d5a935");
                public static readonly Guid MassSwitch = Guid.Parse("106909b7-68b5-4766-b3a1-7e16ed13e282");
                public static readonly Guid PanicButton = Guid.Parse("e62f4589-8a0b-45fb-8b9f-7fa19c146ce9");
                public static readonly Guid LegacyClass5Alarm = Guid.Parse("cc6cb5f9-efe3-418c-b27a-646e1de76959");
                public static readonly Guid TransferToNewBackend = Guid.Parse("627b5e3f-140d-4dda-a325-0045bd604476");
                public static readonly Guid DeviceConfiguration = Guid.Parse("b2a57da6-2478-48c2-82ca-73b40194f487");
                public static readonly Guid DigitalClass5Alarm = Guid.Parse("84a3aad6-9790-4f6c-93c0-05624a7606ae");
                public static readonly Guid DigitalMileage = Guid.Parse("fb150625-4323-4371-b5e6-0aa8e3329395");
            }

            /// <summary>
            /// Device-side field keys. The first five are taken from Objects.InternalFields, and
            /// the rest are defined only here.
            /// </summary>
            public class InternalFields
            {
                /// <summary>
                /// Reading this value forces Objects.InternalFields to initialize first. Guid is a
                /// value type, so this field holds its own copy, equal to the source, and a device
                /// field key compares equal to the matching object field key.
                /// </summary>
                public static readonly Guid ModuleLocation = Objects.InternalFields.ModuleLocation;
                public static readonly Guid Location30Plus = Objects.InternalFields.Location30Plus;
                public static readonly Guid Location15Plus = Objects.InternalFields.Location15Plus;
                public static readonly Guid Location30Min = Objects.InternalFields.Location30Min;

                public static readonly Guid BLEMacAddress = Objects.InternalFields.BLEMacAddress;

                /// <summary>
                /// From this line on, each key exists only in this class and has no counterpart in
                /// Objects.InternalFields.
                /// </summary>
                public static readonly Guid LocationUnit = Guid.Parse("19537417-951B-4785-991D-8DBEABE1268D");
                public static readonly Guid CanBusLocation = Guid.Parse("81F52C0A-1E5B-4607-B2A1-06F14ED05480");
                public static readonly Guid CanBusConnector = Guid.Parse("2129B378-E00F-46F9-938B-8258690294FE");
                public static readonly Guid CanBusHighColor = Guid.Parse("DD1B4618-7928-4F28-AD57-15C618295510");
                public static readonly Guid CanBusLowColor = Guid.Parse("A9582FD4-8C94-4704-AA55-1252D68C8D44");
                public static readonly Guid LocationGpsAntena = Guid.Parse("C86DFA99-7A2A-488F-B19C-C3F97A7518A5");
                public static readonly Guid ImmobilizerLocationIdReader = Guid.Parse("A203395B-2626-40C9-B98E-DAEA503D394C");
                public static readonly Guid ImmobilizerLocationEmergencyKey = Guid.Parse("9D47E0C6-AE72-448A-A023-B790FCA64899");
                public static readonly Guid ActivationLocation = Guid.Parse("12cca747-8459-4e4f-9e6c-f20fe739c6c8");
                public static readonly Guid ActivationDate = Guid.Parse("85926a31-8eb5-4ab8-9370-00e327c1152a");
                public static readonly Guid ProvisionedNetworks = Guid.Parse("cca52462-7c1a-43d5-9fbc-d68c4c95f558");
                public static readonly Guid HasMovement = Guid.Parse("d4c66901-2a25-43c5-a4c5-2aad2497456f");
            }
        }

        /// <summary>
        /// Guid keys for alarm types, together with a default threshold and two nested groups for
        /// filters and closing reasons.
        /// </summary>
        public class Alarms
        {
            public static readonly Guid LandBorderCrossing = Guid.Parse("ecc10ce9-3718-4bc2-a8d9-a76c16d4129d");
            public static readonly Guid MovementNoIgnition = Guid.Parse("fb935c3c-550f-4a97-bf08-ff7bddbe4585");
            public static readonly Guid PanicButton = Guid.Parse("a7028ee9-b8ce-48c7-9e0e-13f4fe6d5d89");
            public static readonly Guid BatteryDisconnected = Guid.Parse("9bec6931-e44b-469f-ab56-97a067d5a791");
            public static readonly Guid IgnitionOn = Guid.Parse("1ea8f65e-e9a9-4581-b08a-29a0f4fb2dd8");
            public static readonly Guid CarAlarm = Guid.Parse("766d632b-7b93-41d9-882d-405174d8f6cf");
            public static readonly Guid GeozoneIn = Guid.Parse("7fa920bd-4a6c-4f3e-ae63-f315fc0b1168");
            public static readonly Guid GeozoneOut = Guid.Parse("71fb70d3-178f-4de4-b6eb-8dbe0a429e8e");
            public static readonly Guid Away = Guid.Parse("be1322de-6264-487a-ac10-739066a54790");

            /// <summary>
            /// A const double, so the literal 3.0 is compiled into every caller. A changed default
            /// reaches only assemblies that are rebuilt.
            /// </summary>
            public const double DefaultLowBatteryVoltageBoundary = 3.0;

            /// <summary>
            /// Filter keys are Guids, unlike the AlarmReasons below, which are text.
            /// </summary>
            public class OptionalFilters
            {
                public static readonly Guid Delayed = Guid.Parse("cf9e9b3c-af4f-4dce-a9da-90edfeea1b9d");
                public static readonly Guid WorkingHours = Guid.Parse("6a7cedb8-1b9c-4f6e-93d7-c018be9db607");
                public static readonly Guid OutsideGeozone = Guid.Parse("0fee1ac5-30b0-48d3-87c7-91311523abe2");
                public static readonly Guid InsideGeozone = Guid.Parse("3b3d213d-503b-4da9-ad65-a5f2e9d14643");
                public static readonly Guid CountrtWhitelist = Guid.Parse("b284ca06-6ffa-4783-82e5-4cfa59196b5a");
                public static readonly Guid PushNotificationDelay = Guid.Parse("E766BEBE-5518-4BA6-B696-F19DA25872BA");
            }

            /// <summary>
            /// Stored as text rather than Guid, unlike the alarm type keys above. Callers must
            /// parse these before comparing them against a Guid value, or else compare strings,
            /// where letter case matters.
            /// </summary>
            public class AlarmReasons
            {
                public const string FalseAlarmUniqueId = "6adff76b-fcdc-4308-ae69-d8a588c8090d";
                public const string MaintenanceUniqueId = "b1e7d06a-d1a7-4e7f-840e-e337e09ae3b9";
                public const string FaultUnitUniqueId = "b32e6c55-a76f-491b-80c5-fab947b794d2";
                public const string TheftUniqueId = "80290fdb-b719-4ca3-ad0b-19c4357aaf2c";
                public const string OthersUniqueId = "aae2184f-6095-49b3-bbb6-65f9b6686d89";
            }
        }

        /// <summary>
        /// HTTP header field names. HTTP treats field names case-insensitively, so the casing
        /// written here does not have to match the casing a client sends.
        /// </summary>
        public class Headers
        {
            public const string OnBehalfHeader = "X-OnBehalf";
            public const string ApiKeyHeader = "X-ApiKey";
            public const string XSubscription = "X-Subscription";
        }

        /// <summary>
        /// Service keys are kept as strings so they can be used as compile-time constants.
        /// ScmServices holds the parsed Guid form of some of them.
        /// </summary>
        public class Services
        {
            public const string MileageRegistration = "3a4679d7-5a61-47cf-a2ea-7068e42c44fd";
            public const string AntiTheftProtection = "a443a44c-7755-4030-a1f4-4291fb3029ac";

            public const string ScmTv01 = "ad776a53-fdfa-4662-a7c9-9a17cf9d1de2";
            public const string ScmClass4 = "5e127080-8220-48d6-a7a5-6bdbfd77ff7d";
            public const string ScmClass5 = "367f6306-c185-459b-a2a4-bb0177b3b9d0";

            public const string JouwFietsBeveiligen = "5e8d02d9-e6f0-4b31-8a3f-2c59d669bfb1";

            /// <summary>
            /// Only the three Scm constants are parsed into this list. MileageRegistration,
            /// AntiTheftProtection and JouwFietsBeveiligen are not members, so a Contains check
            /// against ScmServices returns false for them. Parsing runs when Services is
            /// initialized, and a malformed value throws there. The list itself is a shared mutable
            /// instance, like the role lists.
            /// </summary>
            public static readonly List<Guid> ScmServices = new List<Guid>() {
                 Guid.Parse(ScmTv01),
                 Guid.Parse(ScmClass4),
                 Guid.Parse(ScmClass5)
            };
        }

        /// <summary>
        /// Guid keys for device types. Each member is parsed once, when DeviceTypes is first
        /// accessed.
        /// </summary>
        public class DeviceTypes
        {
            public static readonly Guid GaldelinI = Guid.Parse("7f10fc2e-dffb-4ea6-a6c7-977fc12f0af7");
            public static readonly Guid GaldelinC = Guid.Parse("1e9f203a-047b-4a19-beb6-2592ad394958");
            public static readonly Guid SylevexL = Guid.Parse("8b5ae686-248e-427b-aa53-241aaee3eca2");
            public static readonly Guid SylevexST2 = Guid.Parse("658195bc-e79c-46f5-9325-55c2d20aeb8f");
            public static readonly Guid GaldelinER = Guid.Parse("0a05f8d3-9169-4569-a2a8-ecf05a763cf9");
            public static readonly Guid MobileRed = Guid.Parse("4b927301-011f-4873-8c2e-67ee148f224c");
            public static readonly Guid Kubota = Guid.Parse("1f5f9637-fe07-47e4-8d5a-3d190aaaf273");
        }

        /// <summary>
        /// Member names do not always match the stored text: Petrol holds "Benzine", Electricity
        /// holds "Elektriciteit" and Hydrogen holds "Waterstof". Any matching against stored or
        /// incoming text uses the value, not the member name.
        /// </summary>
        public class FuelTypes
        {
            public const string Petrol = "Benzine";
            public const string Diesel = "Diesel";
            public const string Electricity = "Elektriciteit";
            public const string LPG = "LPG";
            public const string LNG = "LNG";
            public const string Hydrogen = "Waterstof";
            public const string Alcohol = "Alcohol";
        }

        /// <summary>
        /// This nested class has the same name as the imported Galdelin.Domain.Globalization
        /// namespace. Inside Constants, a bare Globalization refers to this class, so reaching the
        /// namespace from here needs its full name.
        /// </summary>
        public class Globalization
        {
            /// <summary>
            /// Instruction keys grouped by module. Member names repeat across groups with different
            /// values: IgnitionOnInstruction appears in Ignition, RunningHours and IdReader, and
            /// ConfigurationInstruction in Class5Legacy, Pto, PZSwitch, Class5 and DigitalClass5. A
            /// key therefore has to be named with its group.
            /// </summary>
            public class DynamicSteps
            {
                public class Ignition
                {
                    public static readonly Guid IgnitionOnInstruction = Guid.Parse("00c3072f-d6e4-4eb5-a748-28f64448cd5c");
                    public static readonly Guid IgnitionOffInstruction = Guid.Parse("5d4a52ce-da59-4868-971d-7966a64259ca");
                }

                public class RunningHours
                {
                    public static readonly Guid SetupInstruction = Guid.Parse("ac450275-0bc4-4301-aeb9-11614ba96759");
                    public static readonly Guid IgnitionOnInstruction = Guid.Parse("1f8ed8a0-57d3-4612-bec3-d281b4e2018a");
                    public static readonly Guid RunningHoursNotTriggeredInstruction = Guid.Parse("76a9943a-7864-4d14-a1c7-ac11599a9aa2");
                    public static readonly Guid RunningHoursTriggeredInstruction = Guid.Parse("d9acf3c7-21ae-49c6-bcbc-448ca8e6279f");
                    public static readonly Guid EnterOperatingHoursInstruction = Guid.Parse("33005d72-3de1-49f5-bab7-08c04fc3bba4");
                }

                public class Gps
                {
                    public static readonly Guid GpsDataCheckInstruction = Guid.Parse("db5b2cf6-4d92-40e1-9be8-553e1959abbd");
                    public static readonly Guid GpsSignalCheckInstruction = Guid.Parse("34a1949a-9e0d-499d-9154-3f4fcd8daa37");
                    public static readonly Guid GpsSatellitesCheckInstruction = Guid.Parse("f9ab02e2-122d-438b-a553-18ed15e02ac1");
                }

                public class IdReader
                {
                    public static readonly Guid IgnitionOnInstruction = Guid.Parse("0bd9a0e5-63a8-4e6c-9156-ea283a6500d7");
                    public static readonly Guid InputIdKeyInstruction = Guid.Parse("2e01eb39-7707-402a-8e87-c9fc9c464112");
                }

                /// <summary>
                /// Class5Legacy, Class5 and DigitalClass5 each define their own AlarmInstruction
                /// and ImmobilizerOffInstruction values. Only Class5Legacy has InputKeyInstruction,
                /// and only the other two have StartObjectImmobilizerOffInstruction.
                /// </summary>
                public class Class5Legacy
                {
                    public static readonly Guid ConfigurationInstruction = Guid.Parse("7ada8246-2354-4e6c-8f85-2b32a2cde536");
                    public static readonly Guid AlarmInstruction = Guid.Parse("08776d8c-daff-4d03-9aeb-7b1bcb171f09");
                    public static readonly Guid InputKeyInstruction = Guid.Parse("f487b85a-0907-4893-90b5-89e6f16500b5");
                    public static readonly Guid ImmobilizerOffInstruction = Guid.Parse("b3178913-655b-47dd-a3fb-6b82b20a9e85");
                }

                /// <summary>
                /// This Pto class is unrelated to the Pto Guid fields in Objects.InternalFields and
                /// Devices.Modules. Each of the three resolves by its enclosing class.
                /// </summary>
                public class Pto
                {
                    public static readonly Guid ConfigurationInstruction = Guid.Parse("d08534b8-ee3d-4fc0-9b3a-282d5f253e27");
                    public static readonly Guid TurnOnPtoInstruction = Guid.Parse("1cce6428-995c-49a2-b8f7-1076d3585b6e");
                    public static readonly Guid EnterPositionInstruction = Guid.Parse("692555b8-b2e8-4c88-991f-6c667a7be178");
                }

                public class PZSwitch
                {
                    public static readonly Guid ConfigurationInstruction = Guid.Parse("1810af61-2346-4183-bb71-70495ae05dcd");
                    public static readonly Guid PersonalInstruction = Guid.Parse("8342c8a8-d539-45e0-86f2-05923e5c1b75");
                    public static readonly Guid BusinessInstruction = Guid.Parse("f5d53814-71c6-40cf-ac64-9ca1e8cf836e");
                }
                
                /// <summary>
                /// Holds seven instruction keys, the most of any group here. Each is a separate
                /// Guid, and no value is shared with the other groups.
                /// </summary>
                public class Immobilizer
                {
                    public static readonly Guid TurnIgnitionOffInstruction = Guid.Parse("6cbbdb6f-203c-4f3e-abb5-d4545e0c8404");
                    public static readonly Guid CheckImmobilizerOnInstruction = Guid.Parse("1ed4cc59-69ca-4f00-8592-33e77babc421");
                    public static readonly Guid StartObjectCheckImmobizerWorkingInstruction = Guid.Parse("b91c386a-42d2-4952-8552-214ad608ce46");
                    public static readonly Guid DeactivateImmobilizerInstruction = Guid.Parse("417de917-89dd-4e34-bdfe-1b0fb47adb7b");
                    public static readonly Guid StartObjectIsImmobilizerOffInstruction = Guid.Parse("a797cc91-30af-4b39-b6e1-06c46a994a3d");
                    public static readonly Guid InputImmobilizerWireColorInstruction = Guid.Parse("2cbbb1b4-907a-46da-ad26-c1aa04a91c67");
                    public static readonly Guid InputImmobilizerConnectorPositionInstruction = Guid.Parse("8e1654d6-8d95-46f8-991f-c5b838bef02c");
                }
                
                public class MassSwitch
                {
                    public static readonly Guid TurnOffIgnitionInstruction = Guid.Parse("447137c8-bf7d-4a28-a357-9df81ee86103");
                    public static readonly Guid TurnOnSwitchInstruction = Guid.Parse("a1ab7606-bcf4-4dc2-9b8d-5ff103a0b2b2");
                    public static readonly Guid CheckExternalVoltageInstruction = Guid.Parse("9db5b2c5-d9cd-4f69-aa27-08d46e4b75cd");
                    public static readonly Guid CheckContactStatusInstruction = Guid.Parse("6acbd597-3ebc-4b8f-bb1c-80c4a9374025");
                    public static readonly Guid TurnOffSwitchIgnitionOnInstruction = Guid.Parse("31530ced-b1c9-461b-b0cf-006c19f2a6e9");
                }

                public class Class5
                {
                    public static readonly Guid ConfigurationInstruction = Guid.Parse("972450c4-f2db-4214-9750-4e79221f71a2");
                    public static readonly Guid AlarmInstruction = Guid.Parse("0c547f61-3db4-4227-9045-9a052fd4ba46");
                    public static readonly Guid ImmobilizerOffInstruction = Guid.Parse("150d3258-f6df-4b2b-b394-af4e7b9a95ea");
                    public static readonly Guid StartObjectImmobilizerOffInstruction = Guid.Parse("6bd5fb96-3e76-4255-9487-cc26968ce71b");
                }

                public class LoJack
                {
                    public static readonly Guid EnterNumberInstruction = Guid.Parse("703e8ec1-6dec-491c-a8b6-bdc44ecffce7");
                }
                
                /// <summary>
                /// DeviceBeingConfiguredInstruction here and the member of the same name in
                /// DeviceConfiguration have different values, so the two are not interchangeable.
                /// </summary>
                public class TransferDeviceNewBackend
                {
                    public static readonly Guid DeviceBeingConfiguredInstruction = Guid.Parse("01ccb5c9-3947-4a46-ab35-cd43d55a07d4");
                }
                
                public class DeviceConfiguration
                {
                    public static readonly Guid CheckDeviceOnlineInstruction = Guid.Parse("a74ab49d-2cb1-44ee-ad6a-9ed3e9272b37");
                    public static readonly Guid DeviceBeingConfiguredInstruction = Guid.Parse("2426a8ce-6eb7-4c99-bc2a-b988d99e5127");
                }
                
                public class DigitalClass5
                {
                    public static readonly Guid ConfigurationInstruction = Guid.Parse("f53face9-ad74-41eb-bdf9-f9c750e8d957");
                    public static readonly Guid AlarmInstruction = Guid.Parse("4e1612c3-f679-4b72-ab89-80d43e40369e");
                    public static readonly Guid ImmobilizerOffInstruction = Guid.Parse("56344866-08d3-429f-a238-d904c0b7cce9");
                    public static readonly Guid StartObjectImmobilizerOffInstruction = Guid.Parse("79888e01-3823-481d-869b-986ff287c151");
                }

                /// <summary>
                /// Holds two mileage instruction keys. These are distinct from the module key
                /// Devices.Modules.DigitalMileage.
                /// </summary>
                public class DigitalMileage
                {
                    public static readonly Guid CheckMileageInstruction = Guid.Parse("9099efd0-d412-4f05-a143-a06e1fca67f9");
                    public static readonly Guid IsMileageCorrectInstruction = Guid.Parse("db53090e-5a16-439e-be2b-b54c70b4bfad");
                }
                
            }

            /// <summary>
            /// Feature keys are nested under Globalization but are not part of DynamicSteps. They
            /// are reached as Constants.Globalization.Features.
            /// </summary>
            public class Features
            {
                public static readonly Guid RideRegistration = Guid.Parse("d5547222-a5b4-417a-8344-93e9084ec8e5");
                public static readonly Guid AutomaticReports = Guid.Parse("d7cce48d-a92d-4729-9b70-e9f5b1390509");
            }
        }

        /// <summary>
        /// Parameter keys. AutoSendSms sits directly on Parameters, while the time pair sits in the
        /// nested Trigion class.
        /// </summary>
        public class Parameters
        {
            public static readonly Guid AutoSendSms = Guid.Parse("8a7cb5be-fd99-4690-9ee2-f76d5bb8b81e");

            /// <summary>
            /// StartTime and EndTime are separate parameter keys. Nothing in this class ties the
            /// two values to each other or checks their order.
            /// </summary>
            public class Trigion
            {
                public static readonly Guid StartTime = Guid.Parse("fafe9068-5d05-4227-87dd-62f9d7cfb633");
                public static readonly Guid EndTime = Guid.Parse("b8fc4a1c-1e66-4f0f-a16f-6354947ebcd2");
            }
        }
    }
}
