/*
 * Change report for a CRM integration: when it happened, which entity, the operation, user and
 * status, with a free-form data map.
 */
namespace Galdelin.Domain.Requests.Integrations.CRM;

public class ReportChangesRequest
{
    public DateTime Date { get; set; }
    public string Entity { get; set; } = default!;
    public string Operation { get; set; } = default!;
    public string User { get; set; } = default!;
    public string Status { get; set; } = default!;
    public IDictionary<string, object?> Data { get; set; } = new Dictionary<string, object?>();
}
