using System;

namespace access.track.Models.Calendar
{
    /// <summary>
    /// One calendar event of a day (the schedule name and the day's text).
    /// </summary>
    public class AdvancedEventModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Starting { get; set; }
    }
}
