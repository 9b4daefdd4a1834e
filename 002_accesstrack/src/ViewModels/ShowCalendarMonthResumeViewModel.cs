/*
 * Builds the text for a one-month schedule grid of a single employee. A caller sets IdEmployee,
 * Year and Month, then runs LoadStatusCommand. The command sets MonthSectionTitle, fetches a
 * DataTable through LoadCalendarEvents.GetEmployeeMonthlySchedule, and fills thirty-one day
 * properties from paired scheduleNameN and gridColumnEmployeeDayN columns, where N is the day
 * number. Filling happens in two passes: the row loop writes each day as a schedule name followed
 * by grid text, then a trimming pass cuts each day back at its last double newline. Days 29 to 31
 * become empty strings when the table has no scheduleName column for them.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using access.track.Models.Calendar;
using access.track.ViewModels.Base;
using access.track.ViewModels.Schedules;
using access.track.Localization;
using System.Data;
using Xamarin.Plugin.Calendar.Models;
using Xamarin.Forms;

namespace access.track.ViewModels {
    /// <summary>
    /// The view model holds no loaded data until LoadStatusCommand runs, and nothing resets the day
    /// properties. A later run that gets a null or empty table therefore leaves the earlier text in
    /// place.
    /// </summary>
    public class ShowCalendarMonthResumeViewModel : XamarinViewModel
    {
        /// <summary>
        /// Backing fields for days 1 to 7. They stay null until the first load that returns at
        /// least one row.
        /// </summary>
        private string _gridColumnEmployeeDay1, _gridColumnEmployeeDay2, _gridColumnEmployeeDay3, _gridColumnEmployeeDay4, _gridColumnEmployeeDay5, _gridColumnEmployeeDay6, _gridColumnEmployeeDay7;
        /// <summary>
        /// Passed unchanged to GetEmployeeMonthlySchedule. As a plain public field it raises no
        /// change notice, so it must be set before the command runs.
        /// </summary>
        public string IdEmployee;
        /// <summary>
        /// Read only when the command runs. Together with Month it must form a valid date, because
        /// the command builds new DateTime(Year, Month, 1), which throws
        /// ArgumentOutOfRangeException for a Year outside 1 to 9999.
        /// </summary>
        public int Year;
        /// <summary>
        /// Expected in 1 to 12. The same DateTime constructor throws for any other value, before
        /// the title or any day is touched.
        /// </summary>
        public int Month;
        /// <summary>
        /// Backing fields for days 8 to 31. After a load, days 29 to 31 hold an empty string when
        /// the table has no matching scheduleName column.
        /// </summary>
        private string _gridColumnEmployeeDay8, _gridColumnEmployeeDay9, _gridColumnEmployeeDay10, _gridColumnEmployeeDay11, _gridColumnEmployeeDay12, _gridColumnEmployeeDay13, _gridColumnEmployeeDay14, _gridColumnEmployeeDay15, _gridColumnEmployeeDay16, _gridColumnEmployeeDay17, _gridColumnEmployeeDay18, _gridColumnEmployeeDay19, _gridColumnEmployeeDay20, _gridColumnEmployeeDay21, _gridColumnEmployeeDay22, _gridColumnEmployeeDay23, _gridColumnEmployeeDay24, _gridColumnEmployeeDay25, _gridColumnEmployeeDay26, _gridColumnEmployeeDay27, _gridColumnEmployeeDay28, _gridColumnEmployeeDay29, _gridColumnEmployeeDay30, _gridColumnEmployeeDay31;
        /// <summary>
        /// Backing field for the heading. It is set at the start of each run, before the fetch, so
        /// it changes even when no rows come back.
        /// </summary>
        private string _monthSectionTitle;
        private EventCollection _events;

        public event Action<CalendarRangePickerResult> Closed;

		/// <summary>
		/// Exposed for binding, but LoadStatusCommand never writes it, so its value depends on
		/// whatever sets it from outside.
		/// </summary>
		public EventCollection Events
		{
			get => _events;
			set => SetProperty(ref _events, value);
		}

        /// <summary>
        /// Holds the localized word for month, a colon and a space, then the result of L.Localize
        /// on the English month name; the command line that sets it shows an example.
        /// </summary>
        public string MonthSectionTitle {
            get => _monthSectionTitle;
            set => SetProperty(ref _monthSectionTitle, value);
        }

        /// <summary>
        /// Day 1 of the month. Each of the thirty-one properties below follows the same pattern,
        /// where the number in the name is the day and the source columns are scheduleNameN and
        /// gridColumnEmployeeDayN with the same N. The command first sets the value to a space, the
        /// schedule name, two newlines, the grid text and a newline, then trims it back at the last
        /// double newline.
        /// </summary>
        public string gridColumnEmployeeDay1 {
            get => _gridColumnEmployeeDay1;
            set => SetProperty(ref  _gridColumnEmployeeDay1, value);
        }
        public string gridColumnEmployeeDay2 {
            get => _gridColumnEmployeeDay2;
            set => SetProperty(ref  _gridColumnEmployeeDay2, value);
        }
        public string gridColumnEmployeeDay3 {
            get => _gridColumnEmployeeDay3;
            set => SetProperty(ref  _gridColumnEmployeeDay3, value);
        }
        public string gridColumnEmployeeDay4 {
            get => _gridColumnEmployeeDay4;
            set => SetProperty(ref  _gridColumnEmployeeDay4, value);
        }
        public string gridColumnEmployeeDay5 {
            get => _gridColumnEmployeeDay5;
            set => SetProperty(ref  _gridColumnEmployeeDay5, value);
        }
        public string gridColumnEmployeeDay6 {
            get => _gridColumnEmployeeDay6;
            set => SetProperty(ref  _gridColumnEmployeeDay6, value);
        }
        public string gridColumnEmployeeDay7 {
            get => _gridColumnEmployeeDay7;
            set => SetProperty(ref  _gridColumnEmployeeDay7, value);
        }
        public string gridColumnEmployeeDay8 {
            get => _gridColumnEmployeeDay8;
            set => SetProperty(ref  _gridColumnEmployeeDay8, value);
        }
        public string gridColumnEmployeeDay9 {
            get => _gridColumnEmployeeDay9;
            set => SetProperty(ref  _gridColumnEmployeeDay9, value);
        }
        public string gridColumnEmployeeDay10 {
            get => _gridColumnEmployeeDay10;
            set => SetProperty(ref  _gridColumnEmployeeDay10, value);
        }
        public string gridColumnEmployeeDay11 {
            get => _gridColumnEmployeeDay11;
            set => SetProperty(ref  _gridColumnEmployeeDay11, value);
        }
        public string gridColumnEmployeeDay12 {
            get => _gridColumnEmployeeDay12;
            set => SetProperty(ref  _gridColumnEmployeeDay12, value);
        }
        public string gridColumnEmployeeDay13 {
            get => _gridColumnEmployeeDay13;
            set => SetProperty(ref  _gridColumnEmployeeDay13, value);
        }
        public string gridColumnEmployeeDay14 {
            get => _gridColumnEmployeeDay14;
            set => SetProperty(ref  _gridColumnEmployeeDay14, value);
        }
        public string gridColumnEmployeeDay15 {
            get => _gridColumnEmployeeDay15;
            set => SetProperty(ref  _gridColumnEmployeeDay15, value);
        }
        public string gridColumnEmployeeDay16 {
            get => _gridColumnEmployeeDay16;
            set => SetProperty(ref  _gridColumnEmployeeDay16, value);
        }
        public string gridColumnEmployeeDay17 {
            get => _gridColumnEmployeeDay17;
            set => SetProperty(ref  _gridColumnEmployeeDay17, value);
        }
        public string gridColumnEmployeeDay18 {
            get => _gridColumnEmployeeDay18;
            set => SetProperty(ref  _gridColumnEmployeeDay18, value);
        }
        public string gridColumnEmployeeDay19 {
            get => _gridColumnEmployeeDay19;
            set => SetProperty(ref  _gridColumnEmployeeDay19, value);
        }
        public string gridColumnEmployeeDay20 {
            get => _gridColumnEmployeeDay20;
            set => SetProperty(ref  _gridColumnEmployeeDay20, value);
        }
        public string gridColumnEmployeeDay21 {
            get => _gridColumnEmployeeDay21;
            set => SetProperty(ref  _gridColumnEmployeeDay21, value);
        }
        public string gridColumnEmployeeDay22 {
            get => _gridColumnEmployeeDay22;
            set => SetProperty(ref  _gridColumnEmployeeDay22, value);
        }
        public string gridColumnEmployeeDay23 {
            get => _gridColumnEmployeeDay23;
            set => SetProperty(ref  _gridColumnEmployeeDay23, value);
        }
        public string gridColumnEmployeeDay24 {
            get => _gridColumnEmployeeDay24;
            set => SetProperty(ref  _gridColumnEmployeeDay24, value);
        }
        public string gridColumnEmployeeDay25 {
            get => _gridColumnEmployeeDay25;
            set => SetProperty(ref  _gridColumnEmployeeDay25, value);
        }
        public string gridColumnEmployeeDay26 {
            get => _gridColumnEmployeeDay26;
            set => SetProperty(ref  _gridColumnEmployeeDay26, value);
        }
        public string gridColumnEmployeeDay27 {
            get => _gridColumnEmployeeDay27;
            set => SetProperty(ref  _gridColumnEmployeeDay27, value);
        }
        public string gridColumnEmployeeDay28 {
            get => _gridColumnEmployeeDay28;
            set => SetProperty(ref  _gridColumnEmployeeDay28, value);
        }
        public string gridColumnEmployeeDay29 {
            get => _gridColumnEmployeeDay29;
            set => SetProperty(ref  _gridColumnEmployeeDay29, value);
        }
        public string gridColumnEmployeeDay30 {
            get => _gridColumnEmployeeDay30;
            set => SetProperty(ref  _gridColumnEmployeeDay30, value);
        }
        /// <summary>
        /// Day 31. It is set to an empty string when the loaded table has no scheduleName31 column,
        /// and the trimming pass leaves that empty string unchanged.
        /// </summary>
        public string gridColumnEmployeeDay31 {
            get => _gridColumnEmployeeDay31;
            set => SetProperty(ref  _gridColumnEmployeeDay31, value);
        }
        
        

        /// <summary>
        /// Does no work. IdEmployee, Year and Month are assigned after construction and are read
        /// only when LoadStatusCommand executes.
        /// </summary>
        public ShowCalendarMonthResumeViewModel()
        {
        }

        /// <summary>
        /// Each read of this property builds a new Command around the same async lambda. There is
        /// no CanExecute condition, so a second run can overlap one still awaiting the fetch, and
        /// the run that finishes last decides the final text.
        /// </summary>
        public ICommand LoadStatusCommand {
            get {
                // The lambda reads IdEmployee, Year and Month when it runs, not when the Command
                // is created.
                return new Command(async () => {
                    // Day 1 is used only to name the month. For example, Month 3 gives a date in
                    // March whatever the Year.
                    DateTime selecteDate = new DateTime(Year, Month, 1);
                    // Formatting with the invariant culture always yields the English month name,
                    // so Month 3 gives "March" whatever the device language. That English name is
                    // what reaches L.Localize, with the localized word for Month and ": " placed
                    // in front.
                    MonthSectionTitle = LocalTranslationHelper.Localize("Month") + ": " + L.Localize(selecteDate.ToString("MMMM",CultureInfo.InvariantCulture));
                    // The trailing 1 is passed through as it stands. Everything after this await
                    // runs only once the table has arrived, so the new title can show before the
                    // days change.
                    DataTable events = await LoadCalendarEvents.GetEmployeeMonthlySchedule(IdEmployee, Year, Month, 1);
                    // A null table, or one with no rows, skips both passes. Every day property
                    // then keeps the text it held before, or null on a first run.
                    if ((events != null) && (events.Rows.Count > 0)) {
                        // Each row overwrites all thirty-one properties, so with several rows only
                        // the last row's values survive. DBNull cells become an empty string
                        // through ToString.
                        foreach (DataRow row in events.Rows) {
                            // Example: scheduleName1 "Morning" and gridColumnEmployeeDay1 "08-16"
                            // give " Morning\n\n08-16\n". For days 1 to 28 a missing column makes
                            // the row indexer throw an ArgumentException.
                            gridColumnEmployeeDay1 = " " + row["scheduleName1"].ToString() + "\n\n" + row["gridColumnEmployeeDay1"].ToString() + "\n";
                            gridColumnEmployeeDay2 = " " + row["scheduleName2"].ToString() + "\n\n" + row["gridColumnEmployeeDay2"].ToString() + "\n";
                            gridColumnEmployeeDay3 = " " + row["scheduleName3"].ToString() + "\n\n" + row["gridColumnEmployeeDay3"].ToString() + "\n";
                            gridColumnEmployeeDay4 = " " + row["scheduleName4"].ToString() + "\n\n" + row["gridColumnEmployeeDay4"].ToString() + "\n";
                            gridColumnEmployeeDay5 = " " + row["scheduleName5"].ToString() + "\n\n" + row["gridColumnEmployeeDay5"].ToString() + "\n";
                            gridColumnEmployeeDay6 = " " + row["scheduleName6"].ToString() + "\n\n" + row["gridColumnEmployeeDay6"].ToString() + "\n";
                            gridColumnEmployeeDay7 = " " + row["scheduleName7"].ToString() + "\n\n" + row["gridColumnEmployeeDay7"].ToString() + "\n";
                            gridColumnEmployeeDay8 = " " + row["scheduleName8"].ToString() + "\n\n" + row["gridColumnEmployeeDay8"].ToString() + "\n";
                            gridColumnEmployeeDay9 = " " + row["scheduleName9"].ToString() + "\n\n" + row["gridColumnEmployeeDay9"].ToString() + "\n";
                            gridColumnEmployeeDay10 = " " + row["scheduleName10"].ToString() + "\n\n" + row["gridColumnEmployeeDay10"].ToString() + "\n";
                            gridColumnEmployeeDay11 = " " + row["scheduleName11"].ToString() + "\n\n" + row["gridColumnEmployeeDay11"].ToString() + "\n";
                            gridColumnEmployeeDay12 = " " + row["scheduleName12"].ToString() + "\n\n" + row["gridColumnEmployeeDay12"].ToString() + "\n";
                            gridColumnEmployeeDay13 = " " + row["scheduleName13"].ToString() + "\n\n" + row["gridColumnEmployeeDay13"].ToString() + "\n";
                            gridColumnEmployeeDay14 = " " + row["scheduleName14"].ToString() + "\n\n" + row["gridColumnEmployeeDay14"].ToString() + "\n";
                            gridColumnEmployeeDay15 = " " + row["scheduleName15"].ToString() + "\n\n" + row["gridColumnEmployeeDay15"].ToString() + "\n";
                            gridColumnEmployeeDay16 = " " + row["scheduleName16"].ToString() + "\n\n" + row["gridColumnEmployeeDay16"].ToString() + "\n";
                            gridColumnEmployeeDay17 = " " + row["scheduleName17"].ToString() + "\n\n" + row["gridColumnEmployeeDay17"].ToString() + "\n";
                            gridColumnEmployeeDay18 = " " + row["scheduleName18"].ToString() + "\n\n" + row["gridColumnEmployeeDay18"].ToString() + "\n";
                            gridColumnEmployeeDay19 = " " + row["scheduleName19"].ToString() + "\n\n" + row["gridColumnEmployeeDay19"].ToString() + "\n";
                            gridColumnEmployeeDay20 = " " + row["scheduleName20"].ToString() + "\n\n" + row["gridColumnEmployeeDay20"].ToString() + "\n";
                            gridColumnEmployeeDay21 = " " + row["scheduleName21"].ToString() + "\n\n" + row["gridColumnEmployeeDay21"].ToString() + "\n";
                            gridColumnEmployeeDay22 = " " + row["scheduleName22"].ToString() + "\n\n" + row["gridColumnEmployeeDay22"].ToString() + "\n";
                            gridColumnEmployeeDay23 = " " + row["scheduleName23"].ToString() + "\n\n" + row["gridColumnEmployeeDay23"].ToString() + "\n";
                            gridColumnEmployeeDay24 = " " + row["scheduleName24"].ToString() + "\n\n" + row["gridColumnEmployeeDay24"].ToString() + "\n";
                            gridColumnEmployeeDay25 = " " + row["scheduleName25"].ToString() + "\n\n" + row["gridColumnEmployeeDay25"].ToString() + "\n";
                            gridColumnEmployeeDay26 = " " + row["scheduleName26"].ToString() + "\n\n" + row["gridColumnEmployeeDay26"].ToString() + "\n";
                            gridColumnEmployeeDay27 = " " + row["scheduleName27"].ToString() + "\n\n" + row["gridColumnEmployeeDay27"].ToString() + "\n";
                            gridColumnEmployeeDay28 = " " + row["scheduleName28"].ToString() + "\n\n" + row["gridColumnEmployeeDay28"].ToString() + "\n";
                            // Days 29 to 31 test only for the scheduleName column. When that
                            // column is present, the matching gridColumnEmployeeDay column is read
                            // as well and must also exist; when it is absent, the empty string is
                            // used.
                            gridColumnEmployeeDay29 = events.Columns.Contains("scheduleName29") ? " " + row["scheduleName29"].ToString() + "\n\n" + row["gridColumnEmployeeDay29"].ToString() + "\n": "";
                            gridColumnEmployeeDay30 = events.Columns.Contains("scheduleName30") ? " " + row["scheduleName30"].ToString() + "\n\n" + row["gridColumnEmployeeDay30"].ToString() + "\n" : "";
                            gridColumnEmployeeDay31 = events.Columns.Contains("scheduleName31") ? " " + row["scheduleName31"].ToString() + "\n\n" + row["gridColumnEmployeeDay31"].ToString() + "\n" : "";
                        }
                        // The loop has run at least once here, so every day holds a non-null
                        // string. The cut keeps everything before the last double newline and adds
                        // one newline back. Tracing " Morning\n\n08-16\n": its only double newline
                        // follows Morning, so the result is " Morning\n" and the grid text drops
                        // out. If the grid text itself ended in a newline, as in "08-16\n", the
                        // last double newline is the final pair and the result is "
                        // Morning\n\n08-16\n", which removes only the extra newline.
                        gridColumnEmployeeDay1 = gridColumnEmployeeDay1.Contains("\n\n") ? gridColumnEmployeeDay1.Substring(0, gridColumnEmployeeDay1.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay1;
                        gridColumnEmployeeDay2 = gridColumnEmployeeDay2.Contains("\n\n") ? gridColumnEmployeeDay2.Substring(0, gridColumnEmployeeDay2.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay2;
                        gridColumnEmployeeDay3 = gridColumnEmployeeDay3.Contains("\n\n") ? gridColumnEmployeeDay3.Substring(0, gridColumnEmployeeDay3.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay3;
                        gridColumnEmployeeDay4 = gridColumnEmployeeDay4.Contains("\n\n") ? gridColumnEmployeeDay4.Substring(0, gridColumnEmployeeDay4.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay4;
                        gridColumnEmployeeDay5 = gridColumnEmployeeDay5.Contains("\n\n") ? gridColumnEmployeeDay5.Substring(0, gridColumnEmployeeDay5.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay5;
                        gridColumnEmployeeDay6 = gridColumnEmployeeDay6.Contains("\n\n") ? gridColumnEmployeeDay6.Substring(0, gridColumnEmployeeDay6.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay6;
                        gridColumnEmployeeDay7 = gridColumnEmployeeDay7.Contains("\n\n") ? gridColumnEmployeeDay7.Substring(0, gridColumnEmployeeDay7.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay7;
                        gridColumnEmployeeDay8 = gridColumnEmployeeDay8.Contains("\n\n") ? gridColumnEmployeeDay8.Substring(0, gridColumnEmployeeDay8.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay8;
                        gridColumnEmployeeDay9 = gridColumnEmployeeDay9.Contains("\n\n") ? gridColumnEmployeeDay9.Substring(0, gridColumnEmployeeDay9.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay9;
                        gridColumnEmployeeDay10 = gridColumnEmployeeDay10.Contains("\n\n") ? gridColumnEmployeeDay10.Substring(0, gridColumnEmployeeDay10.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay10;
                        gridColumnEmployeeDay11 = gridColumnEmployeeDay11.Contains("\n\n") ? gridColumnEmployeeDay11.Substring(0, gridColumnEmployeeDay11.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay11;
                        gridColumnEmployeeDay12 = gridColumnEmployeeDay12.Contains("\n\n") ? gridColumnEmployeeDay12.Substring(0, gridColumnEmployeeDay12.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay12;
                        gridColumnEmployeeDay13 = gridColumnEmployeeDay13.Contains("\n\n") ? gridColumnEmployeeDay13.Substring(0, gridColumnEmployeeDay13.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay13;
                        gridColumnEmployeeDay14 = gridColumnEmployeeDay14.Contains("\n\n") ? gridColumnEmployeeDay14.Substring(0, gridColumnEmployeeDay14.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay14;
                        gridColumnEmployeeDay15 = gridColumnEmployeeDay15.Contains("\n\n") ? gridColumnEmployeeDay15.Substring(0, gridColumnEmployeeDay15.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay15;
                        gridColumnEmployeeDay16 = gridColumnEmployeeDay16.Contains("\n\n") ? gridColumnEmployeeDay16.Substring(0, gridColumnEmployeeDay16.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay16;
                        gridColumnEmployeeDay17 = gridColumnEmployeeDay17.Contains("\n\n") ? gridColumnEmployeeDay17.Substring(0, gridColumnEmployeeDay17.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay17;
                        gridColumnEmployeeDay18 = gridColumnEmployeeDay18.Contains("\n\n") ? gridColumnEmployeeDay18.Substring(0, gridColumnEmployeeDay18.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay18;
                        gridColumnEmployeeDay19 = gridColumnEmployeeDay19.Contains("\n\n") ? gridColumnEmployeeDay19.Substring(0, gridColumnEmployeeDay19.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay19;
                        gridColumnEmployeeDay20 = gridColumnEmployeeDay20.Contains("\n\n") ? gridColumnEmployeeDay20.Substring(0, gridColumnEmployeeDay20.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay20;
                        gridColumnEmployeeDay21 = gridColumnEmployeeDay21.Contains("\n\n") ? gridColumnEmployeeDay21.Substring(0, gridColumnEmployeeDay21.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay21;
                        gridColumnEmployeeDay22 = gridColumnEmployeeDay22.Contains("\n\n") ? gridColumnEmployeeDay22.Substring(0, gridColumnEmployeeDay22.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay22;
                        gridColumnEmployeeDay23 = gridColumnEmployeeDay23.Contains("\n\n") ? gridColumnEmployeeDay23.Substring(0, gridColumnEmployeeDay23.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay23;
                        gridColumnEmployeeDay24 = gridColumnEmployeeDay24.Contains("\n\n") ? gridColumnEmployeeDay24.Substring(0, gridColumnEmployeeDay24.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay24;
                        gridColumnEmployeeDay25 = gridColumnEmployeeDay25.Contains("\n\n") ? gridColumnEmployeeDay25.Substring(0, gridColumnEmployeeDay25.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay25;
                        gridColumnEmployeeDay26 = gridColumnEmployeeDay26.Contains("\n\n") ? gridColumnEmployeeDay26.Substring(0, gridColumnEmployeeDay26.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay26;
                        gridColumnEmployeeDay27 = gridColumnEmployeeDay27.Contains("\n\n") ? gridColumnEmployeeDay27.Substring(0, gridColumnEmployeeDay27.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay27;
                        gridColumnEmployeeDay28 = gridColumnEmployeeDay28.Contains("\n\n") ? gridColumnEmployeeDay28.Substring(0, gridColumnEmployeeDay28.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay28;
                        // An empty string from the column check contains no double newline, so
                        // days 29 to 31 stay empty.
                        gridColumnEmployeeDay29 = gridColumnEmployeeDay29.Contains("\n\n") ? gridColumnEmployeeDay29.Substring(0, gridColumnEmployeeDay29.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay29;
                        gridColumnEmployeeDay30 = gridColumnEmployeeDay30.Contains("\n\n") ? gridColumnEmployeeDay30.Substring(0, gridColumnEmployeeDay30.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay30;
                        gridColumnEmployeeDay31 = gridColumnEmployeeDay31.Contains("\n\n") ? gridColumnEmployeeDay31.Substring(0, gridColumnEmployeeDay31.LastIndexOf("\n\n")) + "\n" : gridColumnEmployeeDay31;
                    }
                }); } }
    }
}
