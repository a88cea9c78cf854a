/*
 * Carries a SIM card's identifiers, codes, preset numbers, provider and card type. It is the base
 * for SimCardUpdatedEvent, so both share the "simcards-{UniqueId}" stream.
 */
using System;

using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.SimCards
{
    public class SimCardCreatedEvent : BaseEvent, IHasUniqueId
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

        public SimCardCreatedEvent()
        {
        }

        public override string StreamId => $"simcards-{UniqueId}";
        
        public override string EventCategory => "simcards";
    }
}
