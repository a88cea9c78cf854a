/*
 * Carries a name plus object type, alarm owner and invoice owner ids as strings.
 */
namespace Galdelin.NewProofing.DTO
{
    public class ObjectRequest
    {
        public string Name { get; set; }
        public string ObjectTypeId { get; set; }
        public string AlarmOwnerId { get; set; }
        public string InvoiceOwnerId { get; set; }
    }
}
