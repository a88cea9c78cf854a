/*
 * Gathers the state of an installation as string ids and text fields, together with an
 * ObjectRequest, a list of device module strings and a current step.
 */
using System.Collections.Generic;
using Galdelin.Domain;
using Galdelin.Domain.Responses;

namespace Galdelin.NewProofing.DTO
{
    public class SaveInstallationDto
    {
        public string Name { get; set; }

        public string UniqueId { get; set; }

        public string UserId { get; set; }

        public string CurrentStep { get; set; }

        public string AccountId { get; set; }

        public string DeviceTypeId { get; set; }

        public string DeviceId { get; set; }

        public string ObjectTypeId { get; set; }

        public string ServiceId { get; set; }
        /// <summary>
        /// ObjectId is the only property annotated as nullable.
        /// </summary>
        public string? ObjectId { get; set; }
        public ObjectRequest ObjectRequest { get; set; }

        public string ObjectInformation { get; set; }

        public string InstallationInformation { get; set; }

        public string ServiceInformation { get; set; }

        /// <summary>
        /// DeviceModules has no initializer, so it is null until assigned.
        /// </summary>
        public List<string> DeviceModules { get; set; }
    }
}
