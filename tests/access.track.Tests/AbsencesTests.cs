/*
 * Drives the absences page of the running app through its view model and popups, then checks the
 * in-process server's store for the outcome. Tests seed pending absences straight into the shared
 * Store under its lock and record every id they add in _seeded, and Dispose removes those ids so
 * the next test sees the store as it was. Each test opens the page as admin and waits for the rows
 * it needs. It then runs commands or sets popup controls on the main thread through the harness,
 * and polls the view model or the store until the result shows or the harness's 30-second limit
 * throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using access.track.Localization;
using access.track.Models.Absences;
using access.track.ViewModels;
using access.track.Views;
using Android.Host;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    /// <summary>
    /// All test classes share the one AppHarness of this collection, and the assembly turns
    /// parallel runs off, so tests never touch the app at the same time.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AbsencesTests : IDisposable
    {
        private static readonly Guid Joao = Guid.Parse("42a9aa69-3fd2-4678-98f8-503c8cdeb3c8");
        private static readonly Guid Training = Guid.Parse("1363eea8-a7f3-4b03-b1a9-170343cc55d0");
        private readonly AppHarness _app;
        /// <summary>
        /// Ids of absences this test put in the store, whether seeded or created through the page,
        /// for Dispose to remove.
        /// </summary>
        private readonly List<Guid> _seeded = new List<Guid>();

        public AbsencesTests(AppHarness app)
        {
            _app = app;
        }

        private Store Store => _app.Server.Store;

        [Fact]
        public async Task RequestAnAbsenceWithAFileShowsItWithItsDays()
        {
            // The host's files folder holds only atestado.txt, so the file that the Files button
            // adds is that one, as the last assertion checks.
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "atestado.txt"), "atestado");
            DeviceContent.FilesFolder = folder;
            // Ids taken before the request, so the new absence is the single one missing from this
            // list.
            var before = Store.Absences.Select(a => a.IdAbsences).ToList();
            var vm = await OpenAbsences();
            // Reasons load asynchronously, and the picker below needs them before one can be
            // selected.
            await _app.WaitUntil(() => vm.Reasons.Count > 0);

            await _app.Do(() => vm.BtnNewCommand.Execute(null));
            var popup = await _app.Popup<AbsencesAddFilesView>();
            await _app.Do(() =>
            {
                popup.FindByName<Picker>("reasonPicker").SelectedItem = vm.Reasons.Single(r => r.idReasons == Training.ToString());
                popup.FindByName<DatePicker>("startDateEntry").Date = Day(2);
                popup.FindByName<DatePicker>("endDateEntry").Date = Day(4);
                Tap(popup, L.Localize("Files"));
            });
            await _app.WaitUntil(() => popup.FindByName<ListView>("filesListView").ItemsSource.Cast<object>().Any());
            await _app.Do(() => Tap(popup, L.Localize("Ok")));

            // Day(2) to Day(4) counts both ends, so the row must show 3 days and a start date
            // formatted as dd-MM-yyyy.
            await _app.WaitUntil(() => vm.Absences.Any(a => a.startDateToShow == Day(2).ToString("dd-MM-yyyy") && a.numberDays == "3"), "the new row");
            var added = Store.Absences.Single(a => !before.Contains(a.IdAbsences));
            _seeded.Add(added.IdAbsences);
            // The new absence keeps the chosen reason and 3 days, and is not approved.
            Assert.Equal((Training, 3, false), (added.IdReasons, added.NumberDays, added.Approved));
            Assert.Equal("atestado.txt", Store.Justifications.Single(f => f.Owner == added.IdAbsences).FileName);
        }

        [Fact]
        public async Task EditingTheDatesChangesThemOnTheServer()
        {
            // A two-day absence; moving its end to Day(8) makes it 5 to 8, which is 4 days in the
            // refreshed row.
            var id = Seed(5, 6);
            var vm = await OpenAbsences();
            var row = await Row(vm, id);

            await _app.Do(() => vm.ItemTappedCommand.Execute(row));
            var popup = await _app.Popup<AbsencesAddFilesView>();
            await _app.Do(() =>
            {
                popup.FindByName<DatePicker>("endDateEntry").Date = Day(8);
                Tap(popup, L.Localize("Ok"));
            });

            await _app.WaitUntil(() => vm.Absences.Any(a => a.idAbsences == id.ToString() && a.numberDays == "4"), "the refreshed row");
            var stored = Store.Absences.Single(a => a.IdAbsences == id);
            Assert.Equal((Day(5), Day(8)), (stored.StartDate, stored.EndDate));
        }

        [Fact]
        public async Task ApprovingSelectedAbsencesMarksThemApproved()
        {
            // Two absences are selected and a third is left out, to show that approval touches
            // only the selection.
            var ids = new[] { Seed(10, 10), Seed(11, 12) };
            var other = Seed(14, 14);
            var vm = await OpenAbsences();
            // Waiting for the unselected row also waits for the list to load before rows are
            // selected.
            await Row(vm, other);

            await _app.Do(() =>
            {
                foreach (var row in vm.Absences.Where(a => ids.Contains(Guid.Parse(a.idAbsences))).ToList())
                    vm.AbsenceImageTappedCommand.Execute(row);
                vm.BtnApproveCommand.Execute(null);
            });

            // Approval reaches the server asynchronously, so the store is polled rather than read
            // once.
            await _app.WaitUntil(() => ids.All(id => Store.Absences.Single(a => a.IdAbsences == id).Approved), "approved");
            Assert.False(Store.Absences.Single(a => a.IdAbsences == other).Approved);
        }

        [Fact]
        public async Task DeletingSelectedAbsencesRemovesThem()
        {
            var id = Seed(15, 15);
            var vm = await OpenAbsences();
            var row = await Row(vm, id);

            await _app.Do(() => vm.AbsenceImageTappedCommand.Execute(row));
            var loads = 0;
            // The handler is attached after the selection, so it counts only the IsBusy falls to
            // false that follow the delete; one fall means one reload of the list.
            vm.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(vm.IsBusy) && !vm.IsBusy) loads++; };
            await _app.Do(() => vm.BtnDeleteCommand.Execute(null));

            await _app.WaitUntil(() => loads == 1, "the page's reload");
            Assert.DoesNotContain(Store.Absences, a => a.IdAbsences == id);
            Assert.DoesNotContain(vm.Absences, a => a.idAbsences == id.ToString());
        }

        [Fact]
        public async Task ApprovingWithNoneSelectedAsksForOneAndChangesNothing()
        {
            var id = Seed(16, 16);
            var vm = await OpenAbsences();
            await Row(vm, id);
            // The screen mark is taken before the command, so only output written after it can
            // satisfy the wait.
            var shown = _app.ScreenMark();

            await _app.Do(() => vm.BtnApproveCommand.Execute(null));

            await _app.WaitForScreen(shown, l => l == "toast: " + LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
            Assert.False(Store.Absences.Single(a => a.IdAbsences == id).Approved);
        }

        [Fact]
        public async Task TheDateFilterShowsOnlyThatPeriod()
        {
            // The 1st of this month, two months back; for example, on the 17th AddDays(-16) gives
            // the 1st, and AddMonths(-2) then moves it back two months.
            var month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-2);
            var old = Seed(3, 4, month);
            var current = Seed(20, 20);
            var vm = await OpenAbsences();
            await Row(vm, current);

            await _app.Do(() => vm.BtnConsultCommand.Execute(null));
            var filter = await _app.Popup<PopupPage>();
            await _app.Do(() =>
            {
                // The popup's date pickers are taken in the order of its logical children: the
                // first is the start and the second the end, which is set to the month's last day.
                var dates = Descendants(filter).OfType<DatePicker>().ToList();
                dates[0].Date = month;
                dates[1].Date = month.AddMonths(1).AddDays(-1);
                Tap(filter, LocalTranslationHelper.Localize("Ok"));
            });

            await Row(vm, old);
            // The wait checks only that no row starts after the chosen month.
            await _app.WaitUntil(() => vm.Absences.All(a => Convert.ToDateTime(a.startDate) < month.AddMonths(1)), "only that period");
        }

        public void Dispose()
        {
            // Locks the Store, as Seed does, while removing what this test added from the server's
            // list.
            lock (Store)
                Store.Absences.RemoveAll(a => _seeded.Contains(a.IdAbsences));
        }

        /// <summary>
        /// Day n of the current month: on the 17th, Day(2) is Today plus (2 - 17) days. A day past
        /// the month's end spills into the next month.
        /// </summary>
        private static DateTime Day(int day) => DateTime.Today.AddDays(day - DateTime.Today.Day);

        /// <summary>A pending absence of a seed employee, on days of this month (or of the month given).</summary>
        private Guid Seed(int fromDay, int toDay, DateTime? month = null)
        {
            var first = month ?? Day(1);
            // The dates count from the month's 1st, so fromDay 11 and toDay 12 give the 11th and
            // 12th and NumberDays 2.
            var absence = new AbsenceRec { IdAbsences = Guid.NewGuid(), IdEmployee = Joao, IdReasons = Training, StartDate = first.AddDays(fromDay - 1), EndDate = first.AddDays(toDay - 1), NumberDays = toDay - fromDay + 1 };
            lock (Store)
                Store.Absences.Add(absence);
            _seeded.Add(absence.IdAbsences);
            return absence.IdAbsences;
        }

        /// <summary>
        /// Open logs in as admin by default, so each call starts from a new login.
        /// </summary>
        private async Task<AbsencesViewModel> OpenAbsences() => (AbsencesViewModel)(await _app.Open<AbsencesView>()).BindingContext;

        private async Task<AbsencesListModel> Row(AbsencesViewModel vm, Guid id)
        {
            await _app.WaitUntil(() => vm.Absences.Any(a => a.idAbsences == id.ToString()), "row " + id);
            // Waits for the row with this id, then reads it on the main thread.
            return await _app.Get(() => vm.Absences.First(a => a.idAbsences == id.ToString()));
        }
    }
}
