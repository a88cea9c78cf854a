/*
 * Describes where a report entry starts and ends; the address text, latitude and longitude of each
 * end are all nullable and set independently.
 */
namespace Galdelin.Domain.Responses.Reports
{
    public interface IBaseReportLocation
    {
		public string? StartAddress { get; set; }
		public string? EndAddress { get; set; }
		public double? StartLatitude { get; set; }
		public double? EndLatitude { get; set; }
		public double? StartLongitude { get; set; }
		public double? EndLongitude { get; set; }
	}    
}
