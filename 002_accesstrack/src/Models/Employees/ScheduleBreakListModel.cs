/*
 * Describes a schedule break and a schedule as bindable rows, with every time and hour count kept
 * as a string and passed through unparsed. Both classes implement INotifyPropertyChanged, but
 * their members are auto-properties that do not call RaisePropertyChanged, so the event fires only
 * when that helper is called.
 */
using access.track.ViewModels.Base;
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Employees
{
    public class ScheduleBreakListModel : System.ComponentModel.INotifyPropertyChanged
    {
        public string name { get; set; }

        public string duration { get; set; }

        public string exitHour { get; set; }

        public string entryHour { get; set; }

        public string startExitHour { get; set; }

        public string stopExitHour { get; set; }

        public string startEntryHour { get; set; }

        public string stopEntryHour { get; set; }

        public string idBreaks { get; set; }

        /// <summary>
        /// breakType is a bool, so it distinguishes only two kinds of break.
        /// </summary>
        public bool breakType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }

      public class ScheduleListModel : System.ComponentModel.INotifyPropertyChanged
    {
        public string idSchedules { get; set; }

        public string name { get; set; }

        public string minWorkHours { get; set; }

        public string entryHour { get; set; }

        public string exitHour { get; set; }

        public string startEntryHour { get; set; }

        public string stopEntryHour { get; set; }

        public string startExitHour { get; set; }

        public string stopExitHour { get; set; }

        /// <summary>
        /// isento is a bool, while isentoBreakTime and ignoreBreakHours are strings that carry
        /// whatever text the source supplied.
        /// </summary>
        public bool isento { get; set; }

        public string idProfile { get; set; }

        public string ignoreBreakHours { get; set; }

        /// <summary>
        /// weekSchedule is a single string; this class neither splits nor interprets it.
        /// </summary>
        public string weekSchedule { get; set; }

        public string minWeekWorkHours { get; set; }

        public string hourToChangeDay { get; set; }

        public string isentoBreakTime { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }
}
