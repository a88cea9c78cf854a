/*
 * Two alarm thresholds: a required message count and a battery voltage boundary.
 */
namespace Galdelin.Domain.Configuration
{
    public class AlarmDeskSettings
    {
        public int CrossedBorderMessageCountRequiredForAlarm { get; set; }
        public double LowBatteryVoltageBoundary { get; set; }
    }
}
