/*
 * Defines records for installation data: a customer account with billing, contact, alarm and count
 * details, a set of alarm-type flags, two device records differing only in how their modules are
 * typed, and a device-module record. Many members are plain object, so their values keep whatever
 * form was assigned and callers must check the runtime type before use.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.NewProofing.Models
{
    /// <summary>
    /// Its own audit dates and user fields are typed, unlike the object-typed ones on the device
    /// records in this file.
    /// </summary>
    public class AccountInstallations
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
        /// Nullable, so a missing payment term stays null and is distinguishable from zero days.
        /// </summary>
        public int? PaymentTermInDays { get; set; }
        public string PaymentMethod { get; set; }
        public object VisitingAddress { get; set; }
        public object ShippingAddress { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Typed as AlarmsConfiguration, not as the AlarmsConfigurationInstallations class declared
        /// in this file.
        /// </summary>
        public AlarmsConfiguration AlarmsConfiguration { get; set; }
        /// <summary>
        /// Nullable counts keep "not supplied" apart from a real count of zero.
        /// </summary>
        public int? UsersCount { get; set; }
        public int? ObjectsCount { get; set; }
        public List<object> LinkedObjects { get; set; }
        public List<object> Countries { get; set; }
        public List<object> WorkingHours { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Non-nullable, so an unset creation date reads as DateTime.MinValue, while LastUpdated
        /// and Deleted stay null.
        /// </summary>
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// One boolean per alarm kind, including a separate None flag; nothing here keeps None
    /// exclusive of the others, so all flags can be true together.
    /// </summary>
    public class AlarmsConfigurationInstallations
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
    /// Same members as Result in DeviceList.cs except that DeviceType uses the DeviceType type and
    /// Created is a non-nullable DateTime.
    /// </summary>
    public class DeviceInstallations
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public DeviceType DeviceType { get; set; }
        public object Object { get; set; }
        public List<DeviceModule> DeviceModules { get; set; }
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
    }
    /// <summary>
    /// Identical to DeviceInstallations except that DeviceModules is a list of untyped objects
    /// instead of DeviceModule records.
    /// </summary>
    public class Device2Installations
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
    }

    /// <summary>
    /// Has the same members as DeviceModule, except that Created here is a non-nullable DateTime.
    /// </summary>
    public class DeviceModuleInstallations
    {
        public string UniqueId { get; set; }
        public string ModuleName { get; set; }
        public bool IsRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

}
