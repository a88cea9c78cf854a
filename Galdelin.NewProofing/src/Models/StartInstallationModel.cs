/*
 * Installation record as a whole, from its name, owner and current step to the account, device,
 * object, service and audit data.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.NewProofing.Models
{
    public class StartInstallationModel
    {
        public string Name { get; set; }
        public string UniqueId { get; set; }
        public string UserId { get; set; }
        public string CurrentStep { get; set; }
        /// <summary>
        /// The linked entities are typed object, so they hold whatever value the deserializer
        /// produces; Status is a plain integer code.
        /// </summary>
        public object Account { get; set; }
        public object DeviceType { get; set; }
        public object Device { get; set; }
        public object ObjectType { get; set; }
        public object Object { get; set; }
        public object Service { get; set; }
        public object Comments { get; set; }
        public int Status { get; set; }
        public List<object> InstallationInformation { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }

 
}
