/*
 * Input for registering a SIM card: ICCID, EID, PIN and PUK, preset IMSI and MSISDN, provider and
 * card type.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.SimCards
{
    public class CreateSimCardRequest : BaseRequest
    {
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
