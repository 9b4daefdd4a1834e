using time.track.logic.Dtos;

namespace access.track.Models.Schedules
{
    /// <summary>
    /// A schedule-change request as ScheduleChangeView lists it: the request with the names of its
    /// employee and of the schedules before and after.
    /// </summary>
    public class ScheduleChangeListModel
    {
        public ScheduleChangeDto ScheduleChange { get; set; }
        public string EmployeeName { get; set; }
        public string ScheduleBeforeName { get; set; }
        public string ScheduleAfterName { get; set; }
    }
}
