/*
 * Plain data models for a tracked object, a device record, the owning account and a set of
 * notification switches, with no behaviour of their own. Every member is an auto-property, so
 * nothing validates values, fills defaults beyond the language's, or needs calls in any order.
 * Object refers to an Owner, a Notifications set and a list of devices, and SearchDeviceModel
 * embeds an Object, so one SearchDeviceModel can hold that Object and its Owner nested inside it.
 * Many members are typed object, so their concrete shape depends on whatever assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Galdelin.NewProofing.Models
{
    /// <summary>
    /// Each flag is set on its own and all start false; nothing here ties None to the others, so
    /// None can be true while other flags are also true.
    /// </summary>
    public class Notifications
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
    /// Inside this namespace the identifier Object means this class, not System.Object, while the
    /// lowercase object keyword still means System.Object; both meanings appear in these members.
    /// No list has an initializer, so each stays null until assigned.
    /// </summary>
    public class Object
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public Location Location { get; set; }
        public string ANumber { get; set; }
        public int Status { get; set; }
        public List<SearchDevice> Devices { get; set; }
        public List<object> Accounts { get; set; }
        public List<object> Users { get; set; }
        public Owner Owner { get; set; }
        public object ObjectType { get; set; }
        public string MultiviewerName { get; set; }
        /// <summary>
        /// The nullable ints here and below keep "no value" apart from zero, which a plain int
        /// could not.
        /// </summary>
        public int? Mileage { get; set; }
        public string Comments { get; set; }
        public AlarmsConfiguration AlarmsConfiguration { get; set; }
        public Notifications Notifications { get; set; }
        public int? RemindersFrom { get; set; }
        public int? RemindersForEvery { get; set; }
        public string ReminderEmail { get; set; }
        public string ReminderName { get; set; }
        public List<object> Installations { get; set; }
        public List<object> Metadata { get; set; }
        /// <summary>
        /// A bool? has three states, true, false and unset, so callers must handle null as well as
        /// the two flags.
        /// </summary>
        public bool? IsWorkingHoursOverriden { get; set; }
        public object WorkingHoursType { get; set; }
        public List<object> WorkingHours { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// DateTime is a value type, so Created and LastUpdated read as DateTime.MinValue until
        /// assigned, unlike the object-typed Deleted, which starts null.
        /// </summary>
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class SearchDeviceModel
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// Object here is the model class from this file, so the whole Object graph, Owner
        /// included, sits under each device model.
        /// </summary>
        public Object Object { get; set; }
        public List<object> DeviceModules { get; set; }
        public object LastReceivedNetwork { get; set; }
        public bool IsOnLine { get; set; }
        public object LastBatteryValue { get; set; }
        public object Status { get; set; }
        public object ActivationCode { get; set; }
        public object CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        /// <summary>
        /// Created is a DateTime but LastUpdated is typed object, so reading LastUpdated as a date
        /// needs a cast or conversion first.
        /// </summary>
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class Owner
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public object DebtorNumber { get; set; }
        public object ResellerReference { get; set; }
        public object CustomerType { get; set; }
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
        public object VatShifted { get; set; }
        /// <summary>
        /// As a non-nullable int this reads 0 when never set, so an unset term and a zero-day term
        /// look the same.
        /// </summary>
        public int PaymentTermInDays { get; set; }
        public string PaymentMethod { get; set; }
        public object VisitingAddress { get; set; }
        public object ShippingAddress { get; set; }
        public string Status { get; set; }
        public AlarmsConfiguration AlarmsConfiguration { get; set; }
        public int UsersCount { get; set; }
        public int ObjectsCount { get; set; }
        public List<object> LinkedObjects { get; set; }
        public List<object> Countries { get; set; }
        public List<object> WorkingHours { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
}
