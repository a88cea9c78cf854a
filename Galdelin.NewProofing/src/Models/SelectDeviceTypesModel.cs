/*
 * Shapes for a selectable device type and the input fields it requires.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.NewProofing.Models
{
    public class SelectDeviceTypesModel
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Properties typed object hold whatever value the deserializer produces, since their shape
        /// is not fixed here.
        /// </summary>
        public object DeviceManufacturerId { get; set; }
        public object DeviceManufacturer { get; set; }
        public object Connectivity { get; set; }
        public object SupportsCAN { get; set; }
        public object ImageURL { get; set; }
        public object DeviceManufacturerName { get; set; }
        public List<object> DeviceProfiles { get; set; }
        public List<object> DeviceTypePictures { get; set; }
        public List<object> DeviceModules { get; set; }
        public List<DeviceTypesFields> Fields { get; set; }
        /// <summary>
        /// FieldsCount is a separate value; nothing here keeps it equal to Fields.Count.
        /// </summary>
        public int FieldsCount { get; set; }
        public object CreatedBy { get; set; }
        /// <summary>
        /// Created is not nullable, so a record without it keeps DateTime.MinValue.
        /// </summary>
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
    /// <summary>
    /// Describes one input field: its label, whether it is required, its maximum length and whether
    /// only numbers are allowed.
    /// </summary>
    public class DeviceTypesFields
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public bool IsRequired { get; set; }
        public int FieldType { get; set; }
        public int MaxLength { get; set; }
        public bool OnlyNumbers { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// As in the device type, a missing Created leaves DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Created { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string DeletedBy { get; set; }
        public DateTime? Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
}
