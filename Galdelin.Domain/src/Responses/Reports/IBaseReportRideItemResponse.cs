/*
 * Defines one ride entry in a report: the ride id, the account key and ride mode, a required start
 * time, and an optional end time, distance in kilometers and comments.
 */
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;

namespace Galdelin.Domain.Responses.Reports
{
    public interface IBaseReportRideItemResponse
    {
        public long RideId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public AccountKeyResponse Key { get; set; }
        public ERideMode RideMode { get; set; }
        public double? KilometersDriven { get; set; }
        public string? Comments { get; set; }
    }    
}
