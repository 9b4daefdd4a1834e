/*
 * Sends attendance movements from the attendance pages and checks what the in-process server
 * stored, which Made reads by employee and creation time. Online, offline and backend-down paths
 * are covered: WhileBackendDown points the app at a dead port, and afterwards reopening the page
 * or going back online must deliver the waiting movement. Each page open first waits for the
 * device position, which the constructor fixes, so every stored movement carries the same latitude
 * and longitude.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Models.Common;
using access.track.Services.Storage;
using access.track.ViewModels;
using access.track.Views;
using Android.Host;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    [Collection(AppCollection.Name)]
    public class AttendanceTests
    {
        private static readonly Guid Maria = Guid.Parse("8521fcfc-7d49-4167-85c6-a4c3f9ee37cd");
        private readonly AppHarness _app;

        public AttendanceTests(AppHarness app)
        {
            _app = app;
            // The host reports this position, and the tests expect it split at the comma into
            // latitude and longitude.
            DeviceContent.Position = "38.7223,-9.1393";
        }

        private Store Store => _app.Server.Store;

        [Fact]
        public async Task ClockInAndOutAreStoredWithTypeDateAndPosition()
        {
            var vm = await Open<AttendanceView, AttendanceViewModel>(await _app.LoginAs("maria", "maria123"));
            // Taken before sending; Made keeps only movements the server created from this moment
            // on.
            var before = DateTime.Now;

            await Run(vm.SendMovimentInWorkCommand);
            await Run(vm.SendMovimentOutWorkCommand);

            var made = Made(Maria, before);
            // Made orders by movement date, so the clock-in must come before the clock-out.
            Assert.Equal(new[] { StaticOidsTimetrack.oidMovimentsTypeEntryWork, StaticOidsTimetrack.oidMovimentsTypeExitWork }, made.Select(m => m.MovimentType.ToString()));
            Assert.All(made, m => Assert.Equal(("38.7223", "-9.1393", false), (m.Latitude, m.Longitude, m.Offline)));
            Assert.InRange(made[1].Date, made[0].Date, DateTime.Now);
        }

        [Fact]
        public async Task WithTheBackendStoppedTheMovementWaitsAndIsSentWhenItAnswers()
        {
            var main = await _app.LoginAs("maria", "maria123");
            var vm = await Open<AttendanceView, AttendanceViewModel>(main);
            var before = DateTime.Now;
            // While the backend is down the movement cannot be sent, so the server has none from
            // this test yet.
            await WhileBackendDown(() => Run(vm.SendMovimentInPauseCommand));
            Assert.Empty(Made(Maria, before));

            var shown = _app.ScreenMark();
            // The selection is cleared before Open selects the attendance item again.
            await _app.Get(() => main.SelectedMenuItem = null);
            await Open<AttendanceView, AttendanceViewModel>(main);

            // The success message with the check mark before the employee's name shows that the
            // waiting movement was sent when the page reopened.
            await _app.WaitForScreen(shown, l => l.Contains(LocalTranslation.MovementAddedToEmployees) && l.Contains("✔\uFE0F Maria João Costa"));
            var sent = Made(Maria, before).Single();
            // The pause-in command stores the exit-for-break type, and the server marks the
            // movement as one made offline.
            Assert.Equal((StaticOidsTimetrack.oidMovimentsTypeExitForBreak, true), (sent.MovimentType.ToString(), sent.Offline));
        }

        [Fact]
        public async Task AClockInShowsItsNotificationInTheAppsChannel()
        {
            var vm = await Open<AttendanceView, AttendanceViewModel>(await _app.LoginAs("admin", "admin123"));
            var shown = _app.ScreenMark();

            await Run(vm.SendMovimentInWorkCommand);

            await _app.WaitForScreen(shown, l => l.StartsWith("notification: " + LocalTranslationHelper.Localize("EntranceMovements")));
        }

        [Fact]
        public async Task OfflineAMovementIsKeptOnTheDeviceAndReachesTheServerOnceItAnswers()
        {
            var main = await _app.LoginAs("maria", "maria123");
            var before = DateTime.Now;
            AttendanceOfflineViewModel offline = null;
            await WhileBackendDown(async () =>
            {
                await _app.StartApp();
                offline = (AttendanceOfflineViewModel)(await _app.WaitForPage<AttendanceOfflineView>()).BindingContext;
                // The offline page's command runs while the backend is still down.
                await Run(offline.SendMovimentOutTaskCommand);
            });
            // The movement is kept on the device as offline and not yet sent.
            Assert.Contains(DependencyResolver.Resolve<IDataStorageService>().RetrieveMovimentList(), m => !m.Sended && m.Offline && m.Date >= before);
            Assert.Empty(Made(Maria, before));

            // Runs after the backend URL is restored, so going back online reaches the server and
            // builds a new main page.
            await Run(offline.BackOnlineCommand);
            await _app.Open<AttendanceView>(await _app.WaitForNewMain(main));

            await _app.WaitUntil(() => Made(Maria, before).Length == 1, "sent");
            var sent = Made(Maria, before)[0];
            Assert.Equal((StaticOidsTimetrack.oidMovimentsTypeTaskStop, true), (sent.MovimentType.ToString(), sent.Offline));
        }

        [Fact]
        public async Task AMovementOfAnEmployeeTheServerDoesNotKnowIsShownRefusedWithItsReason()
        {
            var vm = await Open<AttendanceView, AttendanceViewModel>(await _app.LoginAs("maria", "maria123"));
            var before = DateTime.Now;
            var shown = _app.ScreenMark();
            var employee = Store.Employee(Maria);
            // The index is remembered so that the employee goes back to the same place in the
            // list, leaving its order unchanged for later tests.
            var index = Store.Employees.IndexOf(employee);
            // Removing the employee under the Store's lock makes the server refuse the movement.
            lock (Store) Store.Employees.Remove(employee);
            try
            {
                await Run(vm.SendMovimentEntryTaskCommand);
            }
            finally
            {
                lock (Store) Store.Employees.Insert(index, employee);
            }

            // The alert names the employee and the localized reason, and nothing is stored.
            await _app.WaitForScreen(shown, l => l == $"alert: {LocalTranslation.MovementNotAddedToEmployees}: Maria João Costa: {LocalTranslationHelper.Localize("EmployeeNotFound")} -> Ok");
            Assert.Empty(Made(Maria, before));
        }

        [Fact]
        public async Task AMovementForSeveralEmployeesStoresOnePerEmployee()
        {
            var vm = await Open<AttendanceMultipleView, AttendanceMultipleViewModel>(await _app.LoginAs("admin", "admin123"));
            var before = DateTime.Now;
            var picked = Store.Employees.Where(e => e.Number is 3 or 4).Select(e => e.IdEmployees).ToList();

            // Not awaited yet: the command finishes only after the picker popup closes, so the
            // test picks employees and presses Ok first.
            var picking = Run(vm.selectEmployeesCommand);
            // The picker's popupTask must still be pending, or the Ok press below would not be the
            // one the command waits for.
            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is PopUpEmployeesPickerView && PopUpEmployeesPickerView.popupTask?.Task.IsCompleted == false, "employee picker");
            await _app.Get(() =>
            {
                var picker = (PopUpEmployeesPickerView)PopupNavigation.Instance.PopupStack.Last();
                foreach (var employee in picker.EmployeesListPicker.Where(e => picked.Contains(e.IdEmployees)))
                    employee.IsSelected = true;
                ((IButtonController)Descendants(picker).OfType<Button>().Single(b => b.Text == L.Localize("Ok"))).SendClicked();
                return true;
            });
            await picking;
            await Run(vm.SendMovimentOutPauseCommand);

            var made = picked.SelectMany(id => Made(id, before)).ToList();
            // The total over the picked employees must equal their count, and every movement has
            // the entry-after-break type.
            Assert.Equal(picked.Count, made.Count);
            Assert.All(made, m => Assert.Equal(StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak, m.MovimentType.ToString()));
        }

        private MovementRec[] Made(Guid employee, DateTime since)
        {
            // Read under the Store's lock, since the server adds movements from its own threads.
            // CreatedAt is the server's time, so an offline movement with an earlier Date is still
            // found.
            lock (Store) return Store.Movements.Where(m => m.IdEmployee == employee && m.CreatedAt >= since).OrderBy(m => m.Date).ToArray();
        }

        private async Task<TViewModel> Open<TView, TViewModel>(MainViewModel main) where TView : Page where TViewModel : AttendanceViewModel
        {
            var vm = (TViewModel)(await _app.Open<TView>(main)).BindingContext;
            // The position is read asynchronously after the page opens; the wait makes movements
            // sent after it carry coordinates.
            await _app.WaitUntil(() => vm.Movement.Latitude != "", "position");
            return vm;
        }

        /// <summary>
        /// Runs the AsyncCommand on the main thread and completes only when its task does, not when
        /// it starts.
        /// </summary>
        private Task Run(ICommand command) => _app.Run(() => Execute(command));
    }
}
