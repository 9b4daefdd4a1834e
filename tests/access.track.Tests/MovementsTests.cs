/*
 * Covers attendance movements as seen from the dashboard and the admin attendance list. Seeded
 * clock records must appear with name, type and hour, the date filter must narrow the list, and
 * selected rows can be approved or ignored. A movement can also be added by hand, and the
 * statistics and warnings popups show data derived from the store. Add inserts a movement straight
 * into the server store under lock, for the employee with a given number. Tests then open a page,
 * wait for the row with Row, act through commands or button clicks, and check the store through
 * Stored. No test here removes the records it adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using access.track.Localization;
using access.track.Models.Moviments;
using access.track.ViewModels;
using access.track.Views;
using access.track.Views.Attendance;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    [Collection(AppCollection.Name)]
    public class MovementsTests
    {
        /// <summary>
        /// Movement type id given to every record that Add creates.
        /// </summary>
        private const string Entry = "74eea5c9-8af8-4f28-8d67-5f496002aed6";
        private readonly AppHarness _app;

        public MovementsTests(AppHarness app)
        {
            _app = app;
        }

        [Fact]
        public async Task ClockedMovementShowsOnDashboardAndAdminListWithNameTypeAndHour()
        {
            // One minute in the past, so the record falls today and before now.
            var at = DateTime.Now.AddMinutes(-1);
            var id = Add(3, at);
            // Expected hour text: hour unpadded, minute padded to two digits, for example 9:05.
            var hour = at.Hour + ":" + at.Minute.ToString("00");

            // The same row is looked for on both pages, and each page's row template is checked.
            foreach (var page in new Page[] { await _app.Open<DashboardView>(), await _app.Open<AttendanceListView>() })
            {
                // Texts renders the row template for the item, giving the label texts a row would
                // show.
                var texts = Texts(page, await Row(page, id));
                // The employee's name label must begin with the seeded first name and end with the
                // last name.
                Assert.Contains(texts, t => t != null && t.StartsWith("João") && t.EndsWith("Pereira"));
                Assert.Contains("Entrada", texts);
                Assert.Contains(hour, texts);
            }
        }

        [Fact]
        public async Task DateFilterLeavesOnlyThatPeriod()
        {
            var today = Add(3, DateTime.Now.AddMinutes(-1));
            var page = await _app.Open<DashboardView>();
            var vm = (DashboardViewModel)page.BindingContext;
            await Row(page, today);

            // This dashboard command opens the date filter popup.
            await _app.Run(() => { vm.BtnMovimentsCommand.Execute(null); return Task.CompletedTask; });
            var filter = await _app.Popup<PopupPage>();
            await _app.Run(() =>
            {
                var dates = Descendants(filter).OfType<DatePicker>().ToList();
                // The first date picker is taken as the start of the range and the second as its
                // end.
                dates[0].Date = new DateTime(2026, 11, 1);
                dates[1].Date = new DateTime(2026, 11, 3);
                return Click(filter, "Ok");
            });

            // Count > 0 keeps an empty list from passing All while the filtered reload is still
            // pending.
            await _app.WaitUntil(() => vm.Moviments.Count > 0 && vm.Moviments.All(m => m.FullDate.Month == 11));
            // The upper bound is the day after the end date, so any time of the last day passes
            // InRange.
            Assert.All(await _app.Get(() => vm.Moviments.ToList()), m => Assert.InRange(m.FullDate, new DateTime(2026, 11, 1), new DateTime(2026, 11, 4)));
        }

        [Fact]
        public async Task ApprovingTwoSelectedMarksThemApprovedOnTheServer()
        {
            // Two movements of the same employee, a minute apart, so they appear as two separate
            // rows.
            var ids = new[] { Add(4, DateTime.Now.AddMinutes(-3)), Add(4, DateTime.Now.AddMinutes(-2)) };
            var page = await _app.Open<AttendanceListView>();
            var vm = (AttendanceListViewModel)page.BindingContext;
            foreach (var id in ids)
            {
                var row = await Row(page, id);
                // Tapping a row through the command selects it for approval.
                await _app.Run(() => { vm.MovimentTappedCommand.Execute(row); return Task.CompletedTask; });
            }

            await _app.Run(() => Click(page, "Approve"));

            // Approval is checked on the stored records, not on the list.
            await _app.WaitUntil(() => Stored(ids).All(m => m.ApprovedBySuperior), "approved");
        }

        [Fact]
        public async Task IgnoringOneRemovesItFromTheList()
        {
            var id = Add(2, DateTime.Now.AddMinutes(-2));
            var page = await _app.Open<AttendanceListView>();
            var vm = (AttendanceListViewModel)page.BindingContext;
            var row = await Row(page, id);

            // The row is selected and Delete pressed in one harness call.
            await _app.Run(() => { vm.MovimentTappedCommand.Execute(row); return Click(page, "Delete"); });

            // The ignored record stays in the store with Ignored set. The list must be non-empty
            // and no longer contain it; Count > 0 keeps an unloaded list from passing.
            await _app.WaitUntil(() => Stored(new[] { id }).Single().Ignored && vm.Moviments.Count > 0 && vm.Moviments.All(m => m.IdMoviment != id.ToString()), "ignored");
        }

        [Fact]
        public async Task MovementAddedByHandForAnEmployeeAppears()
        {
            var page = await _app.Open<AttendanceListView>();
            var vm = (AttendanceListViewModel)page.BindingContext;
            // The employee picker is filled asynchronously, so the test waits for employee number
            // "2".
            await _app.WaitUntil(() => vm.EmployeesListPicker.Any(e => e.number == "2"), "employees");
            await _app.Run(() =>
            {
                vm.SelectedEmployeesListPicker = vm.EmployeesListPicker.Single(e => e.number == "2");
                return Click(page, "Add");
            });

            var edit = await _app.Popup<AttendanceEditMovementView>();
            await _app.Run(() =>
            {
                edit.FindByName<Picker>("typePicker").SelectedIndex = 0;
                // The time is one minute ago, so the hand-made movement falls today.
                edit.FindByName<TimePicker>("timePicker").Time = DateTime.Now.AddMinutes(-1).TimeOfDay;
                edit.FindByName<Xamarin.Forms.Entry>("justificationEntry").Text = "Esquecimento";
                return Click(edit, "Confirm");
            });

            await _app.WaitUntil(() => vm.Moviments.Any(m => m.FullName.StartsWith("Maria") && m.Justification == "Esquecimento"), "added row");
            // Movements added by hand are stored with ManualyClassified set and today's date.
            Assert.Contains(_app.Server.Store.Movements, m => m.Justification == "Esquecimento" && m.ManualyClassified && m.Date.Date == DateTime.Today);
        }

        [Fact]
        public async Task StatisticsShowTodaysCounts()
        {
            // Adds at least one movement for today before the statistics are read.
            Add(1, DateTime.Now.AddMinutes(-1));
            var vm = (DashboardViewModel)(await _app.Open<DashboardView>()).BindingContext;
            var store = _app.Server.Store;
            int inside;
            lock (store)
            {
                // Expected count: enabled employees whose latest non-ignored movement of today has
                // a type with Entry set. An employee with an entry followed by a non-entry
                // movement is not counted; one whose last movement is an entry is.
                inside = store.Employees.Count(e => e.Enable && store.Movements.Where(m => m.IdEmployee == e.IdEmployees && !m.Ignored && m.Date.Date == DateTime.Today)
                    .OrderBy(m => m.Date).LastOrDefault() is MovementRec last && store.MovementTypes.Single(t => t.Id == last.MovimentType).Entry);
            }

            await _app.Run(() => { vm.BtnStatisticsCommand.Execute(null); return Task.CompletedTask; });

            // The popup must show a label reading the localized EmployeesIn text, a colon, a space
            // and the count.
            Assert.Contains(LocalTranslationHelper.Localize("EmployeesIn") + ": " + inside, Labels(await _app.Popup<PopupPage>()));
        }

        [Fact]
        public async Task WarningsBoxListsTheSeedWarningsAndDownloadsADocument()
        {
            var vm = (DashboardViewModel)(await _app.Open<DashboardView>()).BindingContext;
            var shown = _app.ScreenMark();

            await _app.Run(() => { vm.BtnAlertsCommand.Execute(null); return Task.CompletedTask; });
            var box = await _app.Popup<PopupPage>();
            // These titles come from the seeded warnings.
            Assert.Contains("Bem-vindos", Labels(box));
            Assert.Contains("Formação de segurança", Labels(box));
            // Clicking the file's button opens it, which the screen log records as "open: "
            // followed by the URL.
            await _app.Run(() => Click(box, "regulamento.txt"));

            await _app.WaitForScreen(shown, l => l.StartsWith("open: "));
            // Substring(6) removes the six-character "open: " prefix, leaving the URL.
            var url = _app.ScreenSince(shown).First(l => l.StartsWith("open: ")).Substring(6);
            // The served document must contain the expected text.
            Assert.Contains("Regulamento interno", await new HttpClient().GetStringAsync(url));
        }

        [Fact]
        public async Task ApprovingWithNoneSelectedDoesNothing()
        {
            var id = Add(3, DateTime.Now.AddMinutes(-1));
            var page = await _app.Open<AttendanceListView>();
            var vm = (AttendanceListViewModel)page.BindingContext;
            await Row(page, id);
            var shown = _app.ScreenMark();

            // ExecuteAsync is awaited directly, so both assertions run after the command has
            // finished.
            await _app.Run(() => ((Core.Threading.AsyncCommand)vm.BtnApproveCommand).ExecuteAsync());

            // With no row selected, nothing is approved and no alert is shown.
            Assert.False(Stored(new[] { id }).Single().ApprovedBySuperior);
            Assert.DoesNotContain(_app.ScreenSince(shown), l => l.StartsWith("alert:"));
        }

        private Guid Add(int number, DateTime date)
        {
            var store = _app.Server.Store;
            lock (store)
            {
                // Device and type ids are fixed, and the record is attributed to the admin user.
                var m = new MovementRec
                {
                    IdMoviments = Guid.NewGuid(), IdEmployee = store.Employees.Single(e => e.Number == number).IdEmployees, Date = date,
                    MovimentType = Guid.Parse(Entry), Device = Guid.Parse("1b427d1e-48e0-43b4-b960-30020af78eaa"), IdUser = store.Users.Single(u => u.Username == "admin").IdUsers
                };
                store.Movements.Add(m);
                return m.IdMoviments;
            }
        }

        private List<MovementRec> Stored(Guid[] ids)
        {
            lock (_app.Server.Store) return _app.Server.Store.Movements.Where(m => ids.Contains(m.IdMoviments)).ToList();
        }

        /// <summary>The page's list row for a movement, once listed.</summary>
        private async Task<MovimentsListModel> Row(Page page, Guid id)
        {
            // Null until the single ListView's items contain the movement id.
            Func<MovimentsListModel> row = () => Descendants(page).OfType<ListView>().Single().ItemsSource?.Cast<MovimentsListModel>().FirstOrDefault(m => m.IdMoviment == id.ToString());
            await _app.WaitUntil(() => row() != null, "row " + id);
            // The row is read again through the harness once it exists.
            return await _app.Get(row);
        }

        /// <summary>The texts the list's row template shows for an item.</summary>
        private static List<string> Texts(Page page, MovimentsListModel item)
        {
            // Builds a cell from the item template and binds the item to it, so the labels carry
            // the row's texts even when the row is not rendered.
            var cell = (ViewCell)Descendants(page).OfType<ListView>().Single().ItemTemplate.CreateContent();
            cell.BindingContext = item;
            return Descendants(cell.View).OfType<Label>().Select(l => l.Text).ToList();
        }

        private static List<string> Labels(Element root) => Descendants(root).OfType<Label>().Select(l => l.Text).ToList();

        /// <summary>
        /// Matches the key's text from either localizer; First throws if no button matches.
        /// </summary>
        private static Task Click(Element root, string key)
        {
            ((IButtonController)Descendants(root).OfType<Button>().First(b => b.Text == L.Localize(key) || b.Text == LocalTranslationHelper.Localize(key))).SendClicked();
            return Task.CompletedTask;
        }
    }
}
