/*
 * An audited SIM card record identified by UniqueId. Card identifiers and codes such as Iccid,
 * Eid, Pin and Puk are plain strings, and Type comes from ESimCardType.
 */
using System;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.SimCards;

public class SimCardResponse : BaseResponse, IHasUniqueId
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
