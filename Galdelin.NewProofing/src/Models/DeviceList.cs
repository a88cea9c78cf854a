/*
 * Defines data shapes for device listings: a container pairing a row count with DeviceResponse
 * items and filters, a device record with its modules, a device type record, and the module record
 * itself. Each record carries creation, update and deletion audit fields, with untyped object
 * members where no structure is fixed.
 */
using System;
using System.Collections.Generic;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Devices;

namespace Galdelin.NewProofing.Models
{
    public class DeviceModule
    {
        public string UniqueId { get; set; }
        public string ModuleName { get; set; }
        public bool IsRequired { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Nullable, so an absent creation date stays null rather than defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class DeviceTypes
    {

        public string UniqueId { get; set; }

        /// <summary>
        /// The string? annotations mark these names as possibly null; elsewhere in this file
        /// strings carry no such marker, and the marks only affect compiler warnings.
        /// </summary>
        public string? Name { get; set; }

        public string? DeviceManufacturerId { get; set; }

        public object DeviceManufacturer { get; set; }

        public int Connectivity { get; set; }

        public bool SupportsCAN { get; set; }

        public object ImageURL { get; set; }

        public string? DeviceManufacturerName { get; set; }

        public object Currency { get; set; }

        public object Price { get; set; }

        public List<object> DeviceProfiles { get; set; }

        public List<object> DeviceTypePictures { get; set; }

        public List<object> DeviceModules { get; set; }

        public List<object> Fields { get; set; }

        /// <summary>
        /// FieldsCount is stored separately and is not computed from Fields, so the two can
        /// disagree.
        /// </summary>
        public int FieldsCount { get; set; }

        public string? CreatedBy { get; set; }

        public DateTime? Created { get; set; }

        public string? UpdatedBy { get; set; }

        public DateTime? LastUpdated { get; set; }

        public object DeletedBy { get; set; }

        public object Deleted { get; set; }

        public bool IsDeleted { get; set; }
    }

    public class Result
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        /// <summary>
        /// Uses the domain DeviceTypeResponse rather than the DeviceTypes class declared above.
        /// </summary>
        public DeviceTypeResponse DeviceType { get; set; }
        public object Object { get; set; }
        public List<DeviceModule> DeviceModules { get; set; }
        public string LastReceivedNetwork { get; set; }
        public bool IsOnLine { get; set; }
        public string LastBatteryValue { get; set; }
        public string Status { get; set; }
        public string ActivationCode { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }



    public class DeviceModel
    {
        /// <summary>
        /// RowCount is assigned independently of Results, so it is not kept equal to Results.Count
        /// here.
        /// </summary>
        public int RowCount { get; set; }
        public List<DeviceResponse> Results { get; set; }
        public List<object> Filters { get; set; }
    }

}
