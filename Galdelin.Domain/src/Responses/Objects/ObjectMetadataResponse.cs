/*
 * Carries one metadata value on an object: the field it fills, the value, when and by whom.
 */
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.Objects
{
    public class ObjectMetadataResponse
    {
        public DateTime ReportedOn { get; set; }
        public SimplifiedUserResponse ReportedBy { get; set; }
        public FieldResponse Field { get; set; }
        public string Value { get; set; }
        public string InformationType { get; set; }
    }
}
