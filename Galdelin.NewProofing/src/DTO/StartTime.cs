/*
 * Wraps an optional int tick count used as a schedule's start time.
 */
namespace Galdelin.NewProofing.DTO
{
    public class StartTime
    {
        public int? Ticks { get; set; }
    }
}
