/*
 * Drives the employee calendar page through the shared app harness against the in-memory server
 * store. It checks that marked, approved, unmarked and half-day vacation days show on the calendar
 * and in the yearly or monthly summary popups, and that marking with no employee selected only
 * raises a toast. Each test takes free workdays of the current month for one fixed employee. It
 * then either seeds vacation records straight into the store or taps the days through the
 * range-picker popup, and polls the UI until the expected state appears. The constructor snapshots
 * the store's vacation list and Dispose removes every record missing from that snapshot, so each
 * test leaves the store's vacations as it found them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Models.Calendar;
using access.track.ViewModels;
using access.track.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xamarin.Plugin.Calendar.Models;
using Xunit;
using static access.track.Tests.AppHarness;
using CalendarView = Xamarin.Plugin.Calendar.Controls.Calendar;

namespace access.track.Tests
{
    /// <summary>
    /// Shares one AppHarness fixture with the other test classes of this collection, and xUnit runs
    /// the members of a collection one at a time. The constructor snapshot relies on that, since no
    /// other test can add vacations meanwhile.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class CalendarTests : IDisposable
    {
        /// <summary>
        /// Fixed employee id used for every pick, seed and check in this class. FreeWorkdays looks
        /// up this employee's schedule, and Ours filters the store by it.
        /// </summary>
        private static readonly Guid Ana = Guid.Parse("04a47423-9e52-4ee3-beb9-0c7f807d7a47");
        /// <summary>
        /// Event indicator colours the calendar is expected to show for a pending day (Marked) and
        /// an approved day (Approved). The unmarking test only requires the colour to stop being
        /// Marked.
        /// </summary>
        private static readonly Color Marked = Color.FromHex("#F5A623"), Approved = Color.FromHex("#93C949");
        private readonly AppHarness _app;
        /// <summary>
        /// Vacation records that existed before this test. Ours and Dispose test membership with
        /// List.Contains to tell this test's records apart from older ones.
        /// </summary>
        private readonly List<VacationRec> _before;

        public CalendarTests(AppHarness app)
        {
            _app = app;
            // xUnit creates a new instance for each test, so this snapshot is taken again before
            // every test.
            lock (Store)
                _before = Store.Vacations.ToList();
        }

        private Store Store => _app.Server.Store;

        [Fact]
        public async Task MarkingTwoDaysShowsThemOnTheCalendarAndInTheStatus()
        {
            // Only days with no vacation, holiday, schedule change or absence are used, so the
            // picks cannot collide with existing data.
            var days = FreeWorkdays(2);
            var page = await OpenCalendar();

            await Pick(page, "MarkHolidays", days);

            // The indicator colour appears only after the picker's confirmation has been
            // processed, so the test polls. Shown returns null while the day has no event
            // collection, and null never equals Marked.
            await _app.WaitUntil(() => days.All(d => Shown(page, d)?.EventIndicatorColor == Marked), "marked on the calendar");
            Assert.Equal("Vacations (pending)", Event(page, days[0]).Description);
            // The localized "Year" button opens the yearly summary popup, whose view model reports
            // the count of marked days as a string.
            await _app.Do(() => Tap(page, L.Localize("Year")));
            var status = (ShowCalendarResumeViewModel)(await _app.Popup<ShowCalendarResume>()).BindingContext;
            await _app.WaitUntil(() => status.LabelVacationMarked == "2", "two days marked in the status");
        }

        [Fact]
        public async Task ApprovingMarkedDaysTurnsThemApproved()
        {
            // Seeding pending records straight into the store lets the page load them already
            // marked, so approval is tested without the marking UI.
            var days = Seed(FreeWorkdays(2));
            var page = await OpenCalendar();

            await Pick(page, "ApproveVacation", days);

            await _app.WaitUntil(() => days.All(d => Shown(page, d)?.EventIndicatorColor == Approved), "approved on the calendar");
            // Every record this test added for the employee must carry the server-side Approved
            // flag.
            Assert.All(Ours(), v => Assert.True(v.Approved));
        }

        [Fact]
        public async Task UnmarkingOneDayRemovesIt()
        {
            var days = Seed(FreeWorkdays(2));
            var page = await OpenCalendar();

            await Pick(page, "Deselect", days.Take(1));

            // Only the first seeded day is deselected. Its indicator must change away from Marked,
            // and it may become null when the day has no events left.
            await _app.WaitUntil(() => Shown(page, days[0])?.EventIndicatorColor != Marked, "unmarked on the calendar");
            // Ours is ordered by date, so the one remaining record can be compared directly with
            // days.Skip(1).
            Assert.Equal(days.Skip(1), Ours().Select(v => v.Date));
            Assert.Equal(Marked, Shown(page, days[1]).EventIndicatorColor);
        }

        [Fact]
        public async Task AHalfDayCountsAHalf()
        {
            var day = FreeWorkdays(1)[0];
            var page = await OpenCalendar();

            await _app.Do(() => Tap(page, L.Localize("MarkHalfDayHolidays")));
            var picker = await _app.Popup<CalendarRangePickerPopupSelectedDates>();
            await _app.Do(() => TapDay(picker, day));
            // After one day is tapped in half-day mode, the picker's own counter reads a half. It
            // is formatted in the current culture, hence 0.5.ToString() rather than a literal such
            // as "0.5".
            Assert.Equal(0.5.ToString(), await _app.Get(() => ((CalendarRangePickerPopupSelectedDatesViewModel)picker.BindingContext).LabelVacationMarked));
            await _app.Do(() => TapText(picker, L.Localize("Confirm")));

            await _app.WaitUntil(() => Event(page, day)?.Description == "HalfDayVacation (pending)", "half day on the calendar");
            // Exactly one record was stored, and it carries the HalfDay flag.
            Assert.True(Ours().Single().HalfDay);
            await _app.Do(() => Tap(page, L.Localize("Year")));
            var status = (ShowCalendarResumeViewModel)(await _app.Popup<ShowCalendarResume>()).BindingContext;
            await _app.WaitUntil(() => status.LabelVacationMarked == 0.5.ToString(), "a half day marked in the summary");
        }

        [Fact]
        public async Task TheYearlySummaryListsTheMarkedDaysPerMonth()
        {
            var days = FreeWorkdays(2);
            // Day 5 of another month in the same year: February when the picked days fall in
            // January, otherwise January. For example, picks in March give 5 January, so this day
            // never shares a month with the picks.
            var other = new DateTime(days[0].Year, days[0].Month == 1 ? 2 : 1, 5);
            Seed(days.Append(other).ToList());
            var page = await OpenCalendar();

            await _app.Do(() => Tap(page, L.Localize("Year")));
            var summary = (ShowCalendarResumeViewModel)(await _app.Popup<ShowCalendarResume>()).BindingContext;

            // Each month property lists its day numbers, each preceded by a space and separated by
            // commas. Days 3 and 4 give " 3, 4", and the lone day 5 of the other month gives " 5".
            await _app.WaitUntil(() => MonthText(summary, days[0].Month) == $" {days[0].Day}, {days[1].Day}", "this month's days");
            Assert.Equal(" 5", MonthText(summary, other.Month));
        }

        [Fact]
        public async Task TheMonthlySummaryShowsTheMonthsSchedule()
        {
            var day = FreeWorkdays(1)[0];
            var page = await OpenCalendar();

            await _app.Do(() => Tap(page, L.Localize("Month")));
            var summary = (ShowCalendarMonthResumeViewModel)(await _app.Popup<ShowCalendarMonthResume>()).BindingContext;

            // The monthly summary exposes one property per day, named gridColumnEmployeeDay plus
            // the day number, read here by reflection. Day 12 reads gridColumnEmployeeDay12, which
            // for a plain workday of the employee is expected to hold " N\n".
            await _app.WaitUntil(() => (string)summary.GetType().GetProperty("gridColumnEmployeeDay" + day.Day).GetValue(summary) == " N\n", "the day's schedule");
            // The month name is taken in the invariant culture and then localized, and the "Month"
            // prefix uses the other localizer. The expected title is built the same way.
            Assert.Equal(LocalTranslationHelper.Localize("Month") + ": " + L.Localize(day.ToString("MMMM", CultureInfo.InvariantCulture)), summary.MonthSectionTitle);
        }

        [Fact]
        public async Task MarkingWithNoEmployeeSelectedAsksForOne()
        {
            var page = await OpenCalendar();
            var vm = (EmployeeWeeklyScheduleViewModel)page.BindingContext;

            // The first Button in the page tree is expected to open the employee picker popup
            // awaited on the next line.
            await _app.Do(() => ((IButtonController)Descendants(page).OfType<Button>().First()).SendClicked());
            var picker = await _app.Popup<PopUpEmployeesPickerView>();
            // Waiting for the employee list to fill before pressing Ok means the confirmation is
            // made with a loaded list and still no choice.
            await _app.WaitUntil(() => picker.FindByName<ListView>("employeesPicker").ItemsSource?.Cast<object>().Any() == true, "employees listed");
            await _app.Do(() => Tap(picker, L.Localize("Ok")));
            // Confirming without a choice must leave SelectedEmployee null while the buttons stay
            // usable. That is the precondition for the refusal below.
            await _app.WaitUntil(() => vm.SelectedEmployee == null && vm.ButtonPressPermission, "no employee selected");
            // ScreenMark records the current position of the screen log, so WaitForScreen only
            // matches lines written after it.
            var shown = _app.ScreenMark();

            await _app.Do(() => Tap(page, L.Localize("MarkHolidays")));

            // Screen log lines for toasts take the form "toast: " followed by the message.
            await _app.WaitForScreen(shown, l => l == "toast: " + LocalTranslation.YouMustHaveASelectedEmployee);
            // The refusal must not store any vacation for the employee.
            Assert.Empty(Ours());
        }

        public void Dispose()
        {
            // Removes every vacation not in the snapshot, including records the app created
            // through the UI as well as seeded ones.
            lock (Store)
                Store.Vacations.RemoveAll(v => !_before.Contains(v));
        }

        /// <summary>Days of this month on which Ana works (her schedule, no holiday, change, absence or vacation).</summary>
        private List<DateTime> FreeWorkdays(int count)
        {
            lock (Store)
            {
                // Single throws unless exactly one schedule matches the employee's schedule id.
                var schedule = Store.Schedules.Single(s => s.IdSchedules == Store.Employee(Ana.ToString()).IdSchedules);
                // First day of the current month: on the 17th, AddDays(1 - 17) moves back 16 days
                // to the 1st.
                var first = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                // A day is kept when its DayOfWeek number (Sunday is 0) is in the schedule's
                // WorkDays and no holiday, schedule change, vacation or absence of the employee
                // covers it. Absences count inclusively from StartDate to EndDate. Take may return
                // fewer days than asked when the month has too few free workdays.
                return Enumerable.Range(0, DateTime.DaysInMonth(first.Year, first.Month)).Select(i => first.AddDays(i))
                    .Where(d => schedule.WorkDays.Contains((int)d.DayOfWeek) && !Store.Holidays.Any(h => h.Date.Date == d)
                        && !Store.ScheduleChanges.Any(c => c.IdEmployee == Ana && c.Date.Date == d) && !Store.Vacations.Any(v => v.IdEmployee == Ana && v.Date.Date == d)
                        && !Store.Absences.Any(a => a.IdEmployee == Ana && a.StartDate.Date <= d && a.EndDate.Date >= d))
                    .Take(count).ToList();
            }
        }

        private List<DateTime> Seed(List<DateTime> days)
        {
            // Each record sets only the employee id and the date. The list passed in is returned
            // so calls can be chained.
            lock (Store)
                Store.Vacations.AddRange(days.Select(d => new VacationRec { IdEmployee = Ana, Date = d }));
            return days;
        }

        private List<VacationRec> Ours()
        {
            // Only this employee's records added since the snapshot, ordered by date so tests can
            // compare them positionally.
            lock (Store)
                return Store.Vacations.Where(v => v.IdEmployee == Ana && !_before.Contains(v)).OrderBy(v => v.Date).ToList();
        }

        private async Task<EmployeeWeeklyScheduleView> OpenCalendar()
        {
            var page = await _app.Open<EmployeeWeeklyScheduleView>();
            var vm = (EmployeeWeeklyScheduleViewModel)page.BindingContext;
            // All three conditions show that the view model's data has arrived before any button
            // is tapped.
            await _app.WaitUntil(() => vm.PackageHours != null && vm.ShowMarkVacationButton && vm.Events.Count > 0, "calendar loaded");
            return page;
        }

        /// <summary>Opens the picker of a button, taps the days and confirms.</summary>
        private async Task Pick(Page page, string button, IEnumerable<DateTime> days)
        {
            // L.Localize turns the resource key into the button text that Tap searches for.
            await _app.Do(() => Tap(page, L.Localize(button)));
            var picker = await _app.Popup<CalendarRangePickerPopupSelectedDates>();
            // Each day is tapped in its own harness call, one after another, before Confirm is
            // tapped.
            foreach (var day in days)
                await _app.Do(() => TapDay(picker, day));
            await _app.Do(() => TapText(picker, L.Localize("Confirm")));
        }

        /// <summary>
        /// Looks up the single calendar control's entry for the day. It returns null when the day
        /// has no entry, or when the entry is not a DayEventCollection of AdvancedEventModel.
        /// </summary>
        private static DayEventCollection<AdvancedEventModel> Shown(Page page, DateTime day) =>
            Descendants(page).OfType<CalendarView>().Single().Events.TryGetValue(day, out var events) ? events as DayEventCollection<AdvancedEventModel> : null;

        private static AdvancedEventModel Event(Page page, DateTime day) => Shown(page, day)?.FirstOrDefault();

        /// <summary>
        /// Reads the summary property named after the invariant (English) month name: month 3 reads
        /// the property March.
        /// </summary>
        private static string MonthText(ShowCalendarResumeViewModel vm, int month) =>
            (string)vm.GetType().GetProperty(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month)).GetValue(vm);

        private static void TapDay(Page picker, DateTime day)
        {
            // Day cells are labels that carry a gesture recognizer and whose text is the day
            // number. Single throws when none, or more than one, matches.
            var label = Descendants(picker.FindByName<CalendarView>("calendar")).OfType<Label>().Single(l => l.GestureRecognizers.Count > 0 && l.Text == day.Day.ToString());
            ((TapGestureRecognizer)label.GestureRecognizers[0]).SendTapped(label);
        }

        /// <summary>Taps the element that holds the tap for a label's text (the picker's Confirm tile).</summary>
        private static void TapText(Page root, string text)
        {
            // Starts at the first label with the text and walks up through the parents until it
            // reaches a View that has a gesture recognizer. That may be the label itself.
            Element element = Descendants(root).OfType<Label>().First(l => l.Text == text);
            while (!(element is View view && view.GestureRecognizers.Count > 0))
                element = element.Parent;
            ((TapGestureRecognizer)((View)element).GestureRecognizers[0]).SendTapped((View)element);
        }
    }
}
