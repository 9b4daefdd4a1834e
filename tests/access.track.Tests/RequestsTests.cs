/*
 * Exercises the material request, expense and schedule change screens. Entries are created through
 * their add popups with a picked file and message, and an existing one is reopened to show its
 * file and message. Other tests approve, edit and delete entries, refuse an expense without a
 * value, and check that a schedule change shows the current schedule for the chosen date. File
 * picking uses PickableFile, which writes a file into a fresh temporary folder and points
 * DeviceContent.FilesFolder at it before the popup's files button is tapped. Seed helpers add
 * records for the admin user's employee straight into the store under lock. Tests then wait for
 * the row in the view model, act inside _app.Do and check the store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using access.track.Localization;
using access.track.Models.Employees;
using access.track.Models.MaterialRequest;
using access.track.ViewModels;
using access.track.Views;
using Android.Host;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using time.track.logic.Dtos;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    /// <summary>
    /// Shares the collection's AppHarness fixture and runs one at a time with the other UI test
    /// classes.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class RequestsTests
    {
        private readonly AppHarness _app;

        public RequestsTests(AppHarness app)
        {
            _app = app;
        }

        private Store Store => _app.Server.Store;

        [Fact]
        public async Task MaterialRequestWithOptionFileAndMessageIsListed()
        {
            // Set up before the popup opens, so tapping the files button picks this file.
            PickableFile("guia.txt", "guia de remessa");
            var vm = (MaterialRequestViewModel)(await _app.Open<MaterialRequestView>()).BindingContext;

            await _app.Do(() => vm.BtnNewCommand.Execute(null));
            var popup = await _app.Popup<MaterialRequestAddFilesView>();
            // Material options load asynchronously; the picker is filled only once ItemsSource is
            // set.
            await _app.WaitUntil(() => popup.FindByName<Picker>("materialOptionCb").ItemsSource != null, "options");
            await _app.Do(() =>
            {
                var options = popup.FindByName<Picker>("materialOptionCb");
                // Picks the option by its name; Single throws unless exactly one matches.
                options.SelectedItem = options.ItemsSource.Cast<MaterialRequestOptions>().Single(o => o.name == "Luvas");
                popup.FindByName<Editor>("descricaoEntry").Text = "Luvas de trabalho";
                popup.FindByName<Editor>("quantityEntry").Text = "2";
                popup.FindByName<Entry>("mensagemEntry").Text = "Tamanho M";
                // Tapping the files button picks from the folder set by PickableFile.
                Tap(popup, "Ficheiros");
            });
            // OK is tapped only after the picked file is listed in the popup.
            await _app.WaitUntil(() => Items(popup, "MaterialRequestFilesListView").Any(), "picked file");
            await _app.Do(() => Tap(popup, "OK"));

            await _app.WaitUntil(() => vm.MaterialRequests.Any(r => r.description == "Luvas de trabalho" && r.quantity == "2"), "the new row");
            // The request is stored with the chosen option's id. Its file and message become
            // separate records whose Owner is the request id.
            var stored = Store.MaterialRequests.Single(m => m.Description == "Luvas de trabalho");
            Assert.Equal(Store.MaterialRequestOptions.Single(o => o.Name == "Luvas").IdMaterialRequestOptions, stored.IdMaterialRequestOptions);
            Assert.Equal("guia.txt", Store.MaterialRequestFiles.Single(f => f.Owner == stored.IdMaterialRequest).FileName);
            Assert.Equal("Tamanho M", Store.MaterialRequestMessages.Single(m => m.Owner == stored.IdMaterialRequest).Message);
        }

        [Fact]
        public async Task AMaterialRequestReopensWithItsFileAndMessage()
        {
            var stored = SeedMaterialRequest();
            var vm = (MaterialRequestViewModel)(await _app.Open<MaterialRequestView>()).BindingContext;
            await _app.WaitUntil(() => vm.MaterialRequests.Any(r => r.idMaterialRequest == stored.IdMaterialRequest.ToString()), "the row");

            // Tapping a listed request reopens the popup with that request's data.
            await _app.Do(() => vm.ItemTappedCommand.Execute(vm.MaterialRequests.Single(r => r.idMaterialRequest == stored.IdMaterialRequest.ToString())));
            var popup = await _app.Popup<MaterialRequestAddFilesView>();
            // Both the message list and the file list must be filled before the file row is
            // tapped.
            await _app.WaitUntil(() => Items(popup, "materialRequestMessageListView").Any() && Items(popup, "MaterialRequestFilesListView").Any(), "messages and files");
            var shown = _app.ScreenMark();
            // Tapping the first file row opens the file, which the screen log records as "open: "
            // followed by its URL.
            await _app.Do(() => popup.FindByName<ListView>("MaterialRequestFilesListView").NotifyRowTapped(0, null));

            await _app.WaitForScreen(shown, l => l.StartsWith("open: "));
            // Substring(6) removes the "open: " prefix, leaving the URL.
            var url = _app.ScreenSince(shown).First(l => l.StartsWith("open: ")).Substring(6);
            // The server serves the content that was seeded for the file.
            Assert.Equal("guia de remessa", await new HttpClient().GetStringAsync(url));
            Assert.Equal("Tamanho M", await _app.Get(() => Items(popup, "materialRequestMessageListView").Cast<MaterialRequestMessageListModel>().Single().message));
            // Cancel closes the popup.
            await _app.Do(() => Tap(popup, "Cancelar"));
        }

        [Fact]
        public async Task ApprovingASelectedMaterialRequestMarksItApproved()
        {
            var stored = SeedMaterialRequest();
            var vm = (MaterialRequestViewModel)(await _app.Open<MaterialRequestView>()).BindingContext;
            await _app.WaitUntil(() => vm.MaterialRequests.Any(r => r.idMaterialRequest == stored.IdMaterialRequest.ToString()), "the row");

            await _app.Do(() =>
            {
                // ImageTappedCommand selects the row, and the approve command then acts on that
                // selection.
                vm.ImageTappedCommand.Execute(vm.MaterialRequests.Single(r => r.idMaterialRequest == stored.IdMaterialRequest.ToString()));
                vm.BtnApproveCommand.Execute(null);
            });

            // Status 1 on the seeded record is what approval is expected to set.
            await _app.WaitUntil(() => stored.Status == 1, "approved");
        }

        [Fact]
        public async Task ExpenseWithTypeValueAndFileIsListed()
        {
            PickableFile("recibo.txt", "recibo");
            var page = await _app.Open<ExpensesView>();
            var vm = (ExpensesViewModel)page.BindingContext;

            var popup = await NewExpense(page);
            await _app.Do(() =>
            {
                // The type is chosen from the popup's own ExpenseTypeList by name.
                popup.FindByName<Picker>("expenseTypeCb").SelectedItem = popup.ExpenseTypeList.Single(t => t.Name == "Refeição");
                // The value is typed with a comma as the decimal separator, and the store must
                // receive 12.5.
                popup.FindByName<Entry>("valueLabel").Text = "12,5";
                popup.FindByName<Editor>("descricaoEntry").Text = "Almoço de formação";
                Tap(popup, "Ficheiros");
            });
            await _app.WaitUntil(() => Items(popup, "RequestFilesListView").Any(), "picked file");
            await _app.Do(() => Tap(popup, "OK"));

            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Description == "Almoço de formação" && x.ExpenseTypeName == "Refeição"), "the new row");
            var stored = Store.Expenses.Single(x => x.Description == "Almoço de formação");
            Assert.Equal(12.5m, stored.RequestedValue);
            // The picked file is stored as an attachment owned by the expense id.
            Assert.Equal("recibo.txt", Store.ExpenseAttachments.Single(f => f.Owner == stored.Id).FileName);
        }

        [Fact]
        public async Task EditingAnExpensesValueChangesItOnTheServer()
        {
            var stored = SeedExpense();
            var vm = (ExpensesViewModel)(await _app.Open<ExpensesView>()).BindingContext;
            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Id == stored.Id), "the row");

            await _app.Do(() => vm.ItemTappedCommand.Execute(vm.Expenses.Single(x => x.Id == stored.Id)));
            var popup = await _app.Popup<ExpensesAddFilesView>();
            // The popup has loaded the expense once its type picker has a selection, so only after
            // that is the value changed.
            await _app.WaitUntil(() => popup.FindByName<Picker>("expenseTypeCb").SelectedItem != null, "loaded expense");
            await _app.Do(() =>
            {
                popup.FindByName<Entry>("valueLabel").Text = "20";
                Tap(popup, "OK");
            });

            // Both the listed row and the stored record must carry the new value.
            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Id == stored.Id && x.RequestedValue == 20m), "the edited row");
            Assert.Equal(20m, Store.Expenses.Single(x => x.Id == stored.Id).RequestedValue);
        }

        [Fact]
        public async Task DeletingAnExpenseRemovesIt()
        {
            var stored = SeedExpense();
            var vm = (ExpensesViewModel)(await _app.Open<ExpensesView>()).BindingContext;
            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Id == stored.Id), "the row");

            // DeleteCommand receives the row itself as its parameter.
            await _app.Do(() => vm.DeleteCommand.Execute(vm.Expenses.Single(x => x.Id == stored.Id)));

            await _app.WaitUntil(() => !vm.Expenses.Any(x => x.Id == stored.Id), "row removed");
            Assert.DoesNotContain(Store.Expenses, x => x.Id == stored.Id);
        }

        [Fact]
        public async Task ExpenseWithNoValueIsRefused()
        {
            var page = await _app.Open<ExpensesView>();
            // Store count before the attempt; a refused expense must leave it unchanged.
            var count = Store.Expenses.Count;

            var popup = await NewExpense(page);
            var shown = _app.ScreenMark();
            await _app.Do(() =>
            {
                // A type is chosen but the value is empty, so only the missing value can cause the
                // refusal.
                popup.FindByName<Picker>("expenseTypeCb").SelectedIndex = 0;
                popup.FindByName<Entry>("valueLabel").Text = "";
                Tap(popup, "OK");
            });

            // The alert line must contain the localized YouMustSelectQuantity text.
            await _app.WaitForScreen(shown, l => l.StartsWith("alert: ") && l.Contains(LocalTranslationHelper.Localize("YouMustSelectQuantity")));
            // The refused popup stays open on top of the popup stack.
            Assert.Same(popup, PopupNavigation.Instance.PopupStack.Last());
            Assert.Equal(count, Store.Expenses.Count);
            // Closes the popup left open by the refusal.
            await _app.Do(() => Tap(popup, "Cancelar"));
        }

        [Fact]
        public async Task ScheduleChangeForADateShowsTheCurrentScheduleAndIsListed()
        {
            // Next Monday: 8 minus the DayOfWeek number. Wednesday (3) adds 5, Monday (1) adds 7,
            // and Sunday (0) adds 8, which lands on the Monday after the coming one.
            var monday = DateTime.Today.AddDays(8 - (int)DateTime.Today.DayOfWeek);
            var vm = (ScheduleChangeViewModel)(await _app.Open<ScheduleChangeView>()).BindingContext;
            var shown = _app.ScreenMark();

            await _app.Do(() => vm.BtnNewCommand.Execute(null));
            var popup = await _app.Popup<ScheduleChangeEditView>();
            // The popup's data is ready once the screen log reports "loading: done", so the date
            // is set only after that.
            await _app.WaitForScreen(shown, l => l == "loading: done");
            await _app.Do(() => popup.FindByName<DatePicker>("dateEntry").Date = monday);
            // Setting the date makes the popup show the employee's current schedule for that day.
            await _app.WaitUntil(() => popup.FindByName<Entry>("currentScheduleValue").Text == "Normal", "current schedule");
            await _app.Do(() =>
            {
                var schedules = popup.FindByName<Picker>("schedulePicker");
                // The schedule named "Manhã" must be offered before it is selected by name.
                Assert.Contains("Manhã", schedules.Items);
                schedules.SelectedItem = schedules.ItemsSource.Cast<ScheduleDto>().Single(s => s.Name == "Manhã");
                popup.FindByName<Editor>("descricaoEntry").Text = "Consulta médica";
                Tap(popup, "OK");
            });

            // The new row must show the comment together with the schedule before and after the
            // change.
            await _app.WaitUntil(() => vm.ScheduleChanges.Any(x => x.ScheduleChange.Comments == "Consulta médica" && x.ScheduleBeforeName == "Normal" && x.ScheduleAfterName == "Manhã"), "the new row");
            var stored = Store.ScheduleChanges.Single(x => x.Comments == "Consulta médica");
            // The stored change carries the chosen Monday and the selected schedule's id.
            Assert.Equal(monday, stored.Date);
            Assert.Equal(Store.Schedules.Single(s => s.Name == "Manhã").IdSchedules, stored.IdScheduleAfter);
        }

        /// <summary>
        /// The employee id linked to the user named "admin", used as the owner of seeded records.
        /// </summary>
        private Guid Admin => Store.Users.Single(u => u.Username == "admin").IdEmployees;

        /// <summary>A material request of admin's employee with a file and a message.</summary>
        private MaterialRequestRec SeedMaterialRequest()
        {
            // Uses the first material option in the store and a fixed description.
            var request = new MaterialRequestRec { IdMaterialRequest = Guid.NewGuid(), IdEmployees = Admin, Description = "Botas", IdMaterialRequestOptions = Store.MaterialRequestOptions[0].IdMaterialRequestOptions, Quantity = "1" };
            lock (Store)
            {
                // The request, its file and its message are added under one lock.
                Store.MaterialRequests.Add(request);
                Store.MaterialRequestFiles.Add(new FileRec { Id = Guid.NewGuid(), Owner = request.IdMaterialRequest, FileName = "guia.txt", Content = "guia de remessa" });
                Store.MaterialRequestMessages.Add(new MessageRec { Id = Guid.NewGuid(), Owner = request.IdMaterialRequest, IdEmployees = Admin, Message = "Tamanho M" });
            }
            return request;
        }

        /// <summary>An expense of admin's employee, requested today.</summary>
        private ExpenseRec SeedExpense()
        {
            // Dated today with type "Refeição" and value 12.5; the tests find it by its Id.
            var expense = new ExpenseRec { Id = Guid.NewGuid(), IdEmployees = Admin, IdExpenseTypes = Store.ExpenseTypes.Single(t => t.Name == "Refeição").Id, Description = "Táxi", RequestedValue = 12.5m, RequestDate = DateTime.Today };
            lock (Store) Store.Expenses.Add(expense);
            return expense;
        }

        private async Task<ExpensesAddFilesView> NewExpense(ExpensesView page)
        {
            var btnNew = page.FindByName<Button>("btnNew");
            // The new-expense button must be visible before it is clicked.
            Assert.True(btnNew.IsVisible);
            await _app.Do(() => ((IButtonController)btnNew).SendClicked());
            var popup = await _app.Popup<ExpensesAddFilesView>();
            // Waiting for the expense types ensures the type picker can be set.
            await _app.WaitUntil(() => popup.FindByName<Picker>("expenseTypeCb").ItemsSource != null, "expense types");
            return popup;
        }

        private static void PickableFile(string name, string content)
        {
            // A new temporary folder per call, so a file picked in one test does not mix with
            // another test's file.
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, name), content);
            // FilesFolder is static and keeps pointing at this folder until the next call changes
            // it.
            DeviceContent.FilesFolder = folder;
        }

        /// <summary>
        /// An unset ItemsSource yields an empty sequence, so Any() returns false instead of
        /// throwing.
        /// </summary>
        private static IEnumerable<object> Items(Page popup, string listView) =>
            popup.FindByName<ListView>(listView).ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
    }
}
