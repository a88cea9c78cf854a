/*
 * Command creating a scheduled report for an account: the report definition, mail recipients and
 * body, delivery frequency, optional delivery time and export type.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class CreateReportScheduleCommand : BaseCommand, IRequest<bool>
    {
        public CreateReportScheduleCommand(string issuedBy)
            : base(issuedBy)
        { }

        public long AccountId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        public List<string> Recipients { get; set; }

        public string Body { get; set; }

        public EFrequency DeliveryFrequencyType { get; set; }

        public TimeOnly? DeliveryTime { get; set; }

        public Enums.Reports.EReportExportType ExportType { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// No schedule id exists yet, so routing uses the CommandId set at construction, while
        /// MessageId is new on each read.
        /// </summary>
        public override string RoutingKey => CommandId.ToString();
    }
}
