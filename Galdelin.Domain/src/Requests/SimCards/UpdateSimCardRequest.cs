/*
 * Update counterpart of the SIM card create input, with the same fields plus a UniqueId; every
 * card identifier stays a string.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.SimCards
{
    public class UpdateSimCardRequest : BaseUpdateRequest, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public string Iccid { get; set; }
        public string Eid { get; set; }
        public string Pin { get; set; }
        public string Puk { get; set; }
        public string PresetImsi { get; set; }
        public string PresetMsisdn { get; set; }
        public string Provider { get; set; }

        public ESimCardType Type { get; set; }
    }
}
