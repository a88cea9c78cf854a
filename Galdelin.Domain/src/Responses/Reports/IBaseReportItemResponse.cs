namespace Galdelin.Domain.Responses.Reports;

/// <summary>
/// Marks a row of a report; the constraint on report responses and commands.
/// </summary>
public interface IBaseReportItemResponse
{
}
