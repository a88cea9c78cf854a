/*
 * Lists the export formats for a report.
 */
namespace Galdelin.Domain.Enums.Reports;

public enum EReportExportType
{
    CSV,
    EXCEL,
    PDF_Tables,
    PDF_Graphical
}
