/*
 * A request wrapping a list of working-hour entries, which is empty by default.
 */
using System.Collections.Generic;
using Galdelin.Domain.Requests;

namespace Galdelin.Domain.WorkingHours;

public class WorkingHoursScheduleInfo : BaseRequest
{
    public List<WorkingHoursInfo> WorkingHoursSchedule { get; set; } = [];
}
