/*
 * Command updating the report history entry with UniqueId for an account. It carries the report
 * definition, the export status and the list of produced files.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class UpdateReportHistoryCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public UpdateReportHistoryCommand(string issuedBy)
            : base(issuedBy)
        { }

        public long AccountId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        public List<ReportHistoryFile> Files { get; set; }

        public EExportStatus Status { get; set; }

        public Guid UniqueId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => UniqueId.ToString();
    }

    /// <summary>
    /// One produced file of a history entry: a Guid together with its export type.
    /// </summary>
    public class ReportHistoryFile
    {
        public Guid Id { get; set; }

        public Enums.Reports.EReportExportType Type { get; set; }
    }
}
