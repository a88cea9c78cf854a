/*
 * Settings for a separate platform: Guid ids for its account, object, device, subscription and
 * device-profile types, plus its URL and name. Also holds an alarm-central email address, PDF
 * template and generator base URLs, and a reply-to address and name. Each Guid left unset reads as
 * Guid.Empty.
 */
using System;

namespace Galdelin.Domain.Configuration
{
    public class FietsGestolenSettings
    {
        public Guid FietsGestolenAccountId { get; set; }
        public Guid FietsGestolenObjectTypeId { get; set; }
        public Guid FietsGestolenDeviceTypeId { get; set; }
        public Guid FietsGestolenSubscriptionTypeId { get; set; }
        public string FietsGestolenPlatformUrl { get; set; }
        public string FietsGestolenPlatformName { get; set; }
        public string AlarmCentralEmailAddress { get; set; }
        public string PdfTemplateBaseUrl { get; set; }
        public string PdfGeneratorBaseUrl { get; set; }
        public string ReplyTo { get; set; }
        public string ReplyToName { get; set; }
        public Guid FietsGestolenDeviceProfileId { get; set; }
    }
}
