/*
 * Input for correcting an object's mileage to a new value as of a date.
 */
namespace Galdelin.Domain.Requests.Objects
{
    public class AddObjectCorrectionRequest : BaseRequest
    {
        public int NewMileage { get; set; }
        public DateTime CorrectionDate { get; set; }
    }
}
