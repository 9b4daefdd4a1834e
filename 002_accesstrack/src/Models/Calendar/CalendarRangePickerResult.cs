using System;
using System.Collections.Generic;

namespace access.track.Models.Calendar
{
    /// <summary>
    /// What a calendar popup hands back when it closes: whether the user confirmed, and the dates picked.
    /// </summary>
    public class CalendarRangePickerResult
    {
        public bool IsSuccess { get; set; }
        public List<DateTime> SelectedDates { get; set; }
    }
}
