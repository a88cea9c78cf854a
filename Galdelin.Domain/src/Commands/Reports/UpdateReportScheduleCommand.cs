/*
 * Command replacing the settings of the report schedule with UniqueId: definition, recipients,
 * body, frequency, delivery time, status, export type and last sent time.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class UpdateReportScheduleCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public UpdateReportScheduleCommand(string issuedBy)
            : base(issuedBy)
        { }

        public long AccountId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        public List<string> Recipients { get; set; }

        public string Body { get; set; }

        public EFrequency DeliveryFrequencyType { get; set; }

        public TimeOnly? DeliveryTime { get; set; }

        public EAccountStatus Status { get; set; }

        public Enums.Reports.EReportExportType ExportType { get; set; }

        public DateTime? LastSent { get; set; }

        public Guid UniqueId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Commands for the same schedule share this routing key, while MessageId is a new GUID on
        /// each read.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
