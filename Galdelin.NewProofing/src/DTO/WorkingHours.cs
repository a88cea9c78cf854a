/*
 * Models working hours as a list of entries, each with an optional id and day-of-week number plus
 * start and end times.
 */
using System.Collections.Generic;

namespace Galdelin.NewProofing.DTO
{
    public class WorkingHours
    {
        public List<WorkingHoursSchedule> WorkingHoursSchedule { get; set; }
    }

    public class WorkingHoursSchedule
    {
        public int? Id { get; set; }

        public int? DayOfWeek { get; set; }

        public StartTime StartTime { get; set; }

        public EndTime EndTime { get; set; }
    }
}
