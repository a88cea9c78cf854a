namespace Galdelin.NewProofing.DTO
{
    /// <summary>
    /// The end of a working-hours period, in the same form as <see cref="StartTime"/>.
    /// </summary>
    public class EndTime
    {
        public int? Ticks { get; set; }
    }
}
