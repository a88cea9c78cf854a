/*
 * Shapes for a service, the subscriptions offered for it and the input fields it needs, each
 * carrying the same audit properties and an IsDeleted flag.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.NewProofing.Models
{
    public class ServiceModel
    {
        public List<Subscription> Subscriptions { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<Fields> Fields { get; set; }
        public List<object> ServiceDeviceTypes { get; set; }
        /// <summary>
        /// ObjectTypesCount and FieldsCount are stored values, not computed from the lists.
        /// </summary>
        public int ObjectTypesCount { get; set; }
        public int FieldsCount { get; set; }
        public string UniqueId { get; set; }
        public object CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class Subscription
    {
        public string Name { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// SubscriptionType, PaymentType and Currency are plain integers, so any value deserializes
        /// without checking.
        /// </summary>
        public int SubscriptionType { get; set; }
        public int PaymentType { get; set; }
        public int DurationInMonths { get; set; }
        public int Currency { get; set; }
        /// <summary>
        /// ValuePerMonth is an int, so fractional amounts cannot be held.
        /// </summary>
        public int ValuePerMonth { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        /// <summary>
        /// Unlike the nullable Created value, UpdatedBy, LastUpdated, DeletedBy and Deleted are
        /// typed object here and take any JSON value.
        /// </summary>
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// Same shape as DeviceTypesFields except that Created is nullable and DeletedBy is typed
    /// object.
    /// </summary>
    public class Fields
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
        public object DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }


}
