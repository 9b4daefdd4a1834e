/*
 * Checks the app's two special modes through the shared harness. In canteen mode the menu shrinks
 * and a card number identifies an employee without recording a movement. In the task-management
 * kiosk a sector is picked, an employee logs in, and a task is started, paused and stopped. Each
 * test puts the app into a mode with InMode, opens a view, casts its BindingContext to the view
 * model and drives commands inside _app.Run. Results are then compared with the server's in-memory
 * store. The current sector lives in the resolved IApplicationContext, so tests that depend on it
 * set it first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Models.Common;
using access.track.Models.TaskManagement;
using access.track.ViewModels;
using access.track.Views;
using access.track.Views.TaskManagement;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    /// <summary>
    /// Runs in the shared collection with the other UI test classes, one at a time, on the same
    /// AppHarness.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class ModesTests
    {
        private readonly AppHarness _app;

        public ModesTests(AppHarness app)
        {
            _app = app;
        }

        private Store Store => _app.Server.Store;

        /// <summary>
        /// Resolved on each access, so it reflects whatever context the dependency resolver
        /// currently holds.
        /// </summary>
        private static IApplicationContext Context => DependencyResolver.Resolve<IApplicationContext>();

        [Fact]
        public async Task CanteenModeLeavesCanteenSettingsAndAbout()
        {
            var main = await _app.InMode(canteen: true);

            // The canteen menu must hold exactly these three entries, in this order.
            Assert.Equal(new[] { typeof(LoginCanteenModeView), typeof(MySettingsView), typeof(AboutView) }, await _app.Get(() => main.MenuItems.Select(i => i.ViewType).ToList()));

            // The same setting leaves canteen mode for the normal menu.
            var normal = await _app.SwitchMode(main);
            Assert.DoesNotContain(typeof(LoginCanteenModeView), await _app.Get(() => normal.MenuItems.Select(i => i.ViewType).ToList()));
        }

        [Fact]
        public async Task ASeedCardIdentifiesItsEmployeeWithoutStoringAMovement()
        {
            var canteen = await Open<LoginCanteenModeView, LoginCanteenModeViewModel>(await _app.InMode(canteen: true));
            // The expected employee is found by the card string held in the store's seed.
            var rita = Store.Employees.Single(e => e.Cards.Contains("2001"));
            var count = Store.Movements.Count;

            // The card number is set and the identify command run in the same harness call, so the
            // command sees the new number.
            await _app.Run(() => { canteen.CardNumber = "2001"; return Execute(canteen.IdentifyCardCommand); });

            // A successful identification shows the employee's name and clears the message.
            Assert.Equal((rita.Name, ""), (canteen.EmployeeName, canteen.Message));
            Assert.False(string.IsNullOrEmpty(canteen.ReadDate));
            // Identifying a card must not add a movement to the store.
            Assert.Equal(count, Store.Movements.Count);
        }

        [Fact]
        public async Task AnUnknownCardTagIsRefused()
        {
            var canteen = await Open<LoginCanteenModeView, LoginCanteenModeViewModel>(await _app.InMode(canteen: true));
            var count = Store.Movements.Count;

            // The tag is fed through the host program instead of a view model command, so the
            // outcome is observed by polling the Message text.
            AndroidHost.Program.Tag("9999");

            // A refused tag shows the localized CardNotFound text, a colon, a space and the tag.
            await _app.WaitUntil(() => canteen.Message == $"{LocalTranslationHelper.Localize("CardNotFound")}: 9999", "card refused");
            Assert.Equal(count, Store.Movements.Count);
        }

        [Fact]
        public async Task AnEmployeeStartsPausesAndStopsATaskOfTheSectorPicked()
        {
            var main = await _app.InMode(canteen: false);
            // Clearing the sector makes the kiosk start with none chosen.
            await _app.Run(() => { Context.CurrentSector = null; return Task.CompletedTask; });
            var kiosk = await Open<LoginTaskManagementView, LoginTaskManagementViewModel>(main);
            // Sectors are read from local storage, so the test waits until they are stored before
            // opening the picker.
            await _app.WaitUntil(() => DependencyResolver.Resolve<Services.Storage.IDataStorageService>().RetrieveCurrentListSectorFromStorage()?.Count > 0, "sectors");

            // The command does not finish while the sector popup is open, so its task is discarded
            // here and the popup is handled separately.
            _ = _app.Run(() => Execute(kiosk.ChangeSectorCommand));
            var popup = await Popup();
            await _app.Run(() =>
            {
                var picker = popup.FindByName<Picker>("sectorListPicker");
                // Picks the sector whose id is "1"; Single throws if the picker's list does not
                // hold exactly one.
                picker.SelectedItem = picker.ItemsSource.Cast<SectorsModel>().Single(s => s.idSector == "1");
                ((IButtonController)popup.FindByName<Button>("okButton")).SendClicked();
                return Task.CompletedTask;
            });
            // Choosing a sector produces a new main view model. The kiosk is then reopened from
            // that new main.
            main = await _app.WaitForNewMain(main);
            Assert.Equal("1", Context.CurrentSector.idSector);

            kiosk = await Open<LoginTaskManagementView, LoginTaskManagementViewModel>(main);
            // On a successful login the view model's TaskManagement is filled. The wrong-password
            // test below shows that it stays null otherwise.
            await _app.Run(() => { kiosk.Number = "1"; kiosk.Password = "1111"; return Execute(kiosk.LoginCommand); });
            var tasks = kiosk.TaskManagement;
            await _app.Run(() =>
            {
                // Task code "101" must exist in the task list, and the first machine is used.
                tasks.SelectedTask = tasks.TaskList.Single(t => t.code == "101");
                tasks.SelectedMachine = tasks.MachineList.First();
                return Execute(tasks.StartTaskCommand);
            });

            var employee = Store.Employees.Single(e => e.Number == 1).IdEmployees;
            TaskMovementRec movement;
            // Exactly one open movement (Done "0") of the employee may exist, so Single also fails
            // if an earlier run left one open.
            lock (Store) movement = Store.TaskMovements.Single(m => m.IdEmployee == employee && m.Done == "0");
            // Sector and machine ids are compared as strings.
            Assert.Equal(("1", tasks.SelectedMachine.idMachines), (movement.IdSectors, movement.IdMachines.ToString()));

            await _app.Run(() =>
            {
                // The in-progress row is chosen by the id of the stored movement.
                tasks.SelectedInProgressTask = tasks.InProgressTaskList.Single(t => t.idTaskManagementEmployeesOrMachinesMovements == movement.Id.ToString());
                return Execute(tasks.PauseTaskCommand);
            });
            Assert.True(movement.OnBreak);

            await _app.Run(() =>
            {
                // After the pause only one task is in progress, so Single selects it.
                tasks.SelectedInProgressTask = tasks.InProgressTaskList.Single();
                return Execute(tasks.StopTaskCommand);
            });
            // Stopping closes the movement and empties the in-progress list.
            Assert.Equal("1", movement.Done);
            Assert.Empty(tasks.InProgressTaskList);
        }

        [Fact]
        public async Task AWrongPasswordIsRefused()
        {
            var kiosk = await Open<LoginTaskManagementView, LoginTaskManagementViewModel>(await _app.InMode(canteen: false));
            var shown = _app.ScreenMark();

            // Uses the same employee number with a different password, so the refusal comes from
            // the password alone.
            await _app.Run(() => { kiosk.Number = "1"; kiosk.Password = "1112"; return Execute(kiosk.LoginCommand); });

            await _app.WaitForScreen(shown, l => l == $"toast: {LocalTranslationHelper.Localize("InvalidNumberOrPassword")}");
            // A refused login leaves TaskManagement unset.
            Assert.Null(kiosk.TaskManagement);
        }

        [Fact]
        public async Task ChangingTheSectorWithAWrongPinIsRefused()
        {
            var main = await _app.InMode(canteen: false);
            // Starts from sector "2" so the test can check that a refused change keeps it.
            await _app.Run(() => { Context.CurrentSector = new SectorsModel { idSector = "2", number = 2 }; return Task.CompletedTask; });
            var kiosk = await Open<LoginTaskManagementView, LoginTaskManagementViewModel>(main);

            // Kept as a task and awaited only after Cancel closes the popup, which lets the
            // command finish.
            var changing = _app.Run(() => Execute(kiosk.ChangeSectorCommand));
            var popup = await Popup();
            // The wrong PIN is entered, Ok is pressed and the message label is read in one UI
            // call, so the message is captured while the popup is still open.
            var message = await _app.Get(() =>
            {
                popup.FindByName<Entry>("entryPass").Text = "0000";
                ((IButtonController)popup.FindByName<Button>("okButton")).SendClicked();
                return popup.FindByName<Label>("lblMessage").Text;
            });
            // Cancel closes the popup, ending the sector change without a switch.
            await _app.Run(() => { ((IButtonController)popup.FindByName<Button>("cancelButton")).SendClicked(); return Task.CompletedTask; });
            await changing;

            Assert.StartsWith("Pin Errado!", message);
            Assert.Equal("2", Context.CurrentSector.idSector);
            // No popup may remain on the stack afterwards.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        /// <summary>
        /// Opens the view from the given main view model and returns its BindingContext as the
        /// expected view model type.
        /// </summary>
        private async Task<TViewModel> Open<TView, TViewModel>(MainViewModel main) where TView : Page => (TViewModel)(await _app.Open<TView>(main)).BindingContext;

        private async Task<PopUpMessageView> Popup()
        {
            // The top popup must be a message popup whose static popupTask is still pending. That
            // picks the live popup rather than one left over from an earlier step.
            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is PopUpMessageView && PopUpMessageView.popupTask?.Task.IsCompleted == false, "popup");
            return await _app.Get(() => (PopUpMessageView)PopupNavigation.Instance.PopupStack.Last());
        }
    }
}
