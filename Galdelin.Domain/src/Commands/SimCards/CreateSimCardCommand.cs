/*
 * Command creating a SIM card from its identifiers, codes, preset numbers, provider and card type,
 * for a bool-returning handler.
 */
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.SimCards
{
    public class CreateSimCardCommand : BaseCommand, IRequest<bool>
    {
        public string Iccid { get; set; }

        public string Eid { get; set; }

        public string Pin { get; set; }

        public string Puk { get; set; }

        public string PresetImsi { get; set; }

        public string PresetMsisdn { get; set; }

        public string Provider { get; set; }

        public ESimCardType Type { get; set; }

        public CreateSimCardCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Routing uses the Iccid string as given, so it is null when Iccid is unset.
        /// </summary>
        public override string RoutingKey => Iccid;
    }
}
