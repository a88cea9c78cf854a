/*
 * Default values for CRM records, grouped into three sections: accounts, tracking devices and
 * products. Each section is a nested object that stays null until it is assigned.
 */
namespace Galdelin.Domain.Configuration
{
    public class CrmDefaultValues
    {
        public CrmAccountDefaultValues AccountDefaultValues { get; set; }
        public CrmTrackingDeviceDefaultValues TrackingDeviceDefaultValues { get; set; }
        public CrmProductDefaultValues ProductDefaultValues { get; set; }
    }

    /// <summary>
    /// Account field defaults. The ids here are strings, except for two nullable ints.
    /// </summary>
    public class CrmAccountDefaultValues
    {
        public string DebtorNumber { get; set; }
        public string CustomerTypeId { get; set; }
        public string ParentId { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Nullable, so an unset id reads as null, not zero.
        /// </summary>
        public int? BoboId { get; set; }
        public int? DealerGeenKlantgegevensBoboId { get; set; }
    }

    public class CrmTrackingDeviceDefaultValues
    {
        public string ProductId { get; set; }
    }

    /// <summary>
    /// Product group ids. Both stay null unless configured.
    /// </summary>
    public class CrmProductDefaultValues
    {
        public int? DevicesProductGroupId { get; set; }
        public int? SubscriptionProductGroupId { get; set; }
    }
}
