namespace access.track.Dalbevia
{
    /// <summary>
    /// An employee's schedule on a day; IdSchedules is the schedule's Guid as text.
    /// </summary>
    public class EmployeeCalendar
    {
        public string IdSchedules { get; set; }

        public string ScheduleName { get; set; }
    }
}
