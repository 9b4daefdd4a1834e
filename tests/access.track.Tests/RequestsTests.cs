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
        public async Task MaterialRequestWithOptionFileAndMessageIsListedReopenedAndApproved()
        {
            PickableFile("guia.txt", "guia de remessa");
            var vm = (MaterialRequestViewModel)(await Open<MaterialRequestView>()).BindingContext;

            await Do(() => vm.BtnNewCommand.Execute(null));
            var popup = await Popup<MaterialRequestAddFilesView>();
            await _app.WaitUntil(() => popup.FindByName<Picker>("materialOptionCb").ItemsSource != null, "options");
            await Do(() =>
            {
                var options = popup.FindByName<Picker>("materialOptionCb");
                options.SelectedItem = options.ItemsSource.Cast<MaterialRequestOptions>().Single(o => o.name == "Luvas");
                popup.FindByName<Editor>("descricaoEntry").Text = "Luvas de trabalho";
                popup.FindByName<Editor>("quantityEntry").Text = "2";
                popup.FindByName<Entry>("mensagemEntry").Text = "Tamanho M";
                Tap(popup, "Ficheiros");
            });
            await _app.WaitUntil(() => Items(popup, "MaterialRequestFilesListView").Any(), "picked file");
            await Do(() => Tap(popup, "OK"));

            await _app.WaitUntil(() => vm.MaterialRequests.Any(r => r.description == "Luvas de trabalho" && r.quantity == "2"), "the new row");
            var stored = Store.MaterialRequests.Single(m => m.Description == "Luvas de trabalho");
            Assert.Equal(Store.MaterialRequestOptions.Single(o => o.Name == "Luvas").IdMaterialRequestOptions, stored.IdMaterialRequestOptions);
            Assert.Equal("guia.txt", Store.MaterialRequestFiles.Single(f => f.Owner == stored.IdMaterialRequest).FileName);
            Assert.Equal("Tamanho M", Store.MaterialRequestMessages.Single(m => m.Owner == stored.IdMaterialRequest).Message);

            var row = await _app.Get(() => vm.MaterialRequests.Single(r => r.idMaterialRequest == stored.IdMaterialRequest.ToString()));
            await Do(() => vm.ItemTappedCommand.Execute(row));
            popup = await Popup<MaterialRequestAddFilesView>();
            await _app.WaitUntil(() => Items(popup, "materialRequestMessageListView").Any(), "messages");
            var shown = _app.ScreenMark();
            await Do(() => popup.FindByName<ListView>("MaterialRequestFilesListView").NotifyRowTapped(0, null));
            await _app.WaitForScreen(shown, l => l.StartsWith("open: "));
            var url = _app.ScreenSince(shown).First(l => l.StartsWith("open: ")).Substring(6);
            Assert.Equal("guia de remessa", await new HttpClient().GetStringAsync(url));
            Assert.Equal("Tamanho M", await _app.Get(() => Items(popup, "materialRequestMessageListView").Cast<MaterialRequestMessageListModel>().Single().message));
            await Do(() => Tap(popup, "Cancelar"));

            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0 && vm.MaterialRequests.Any(r => r.idMaterialRequest == row.idMaterialRequest));
            await Do(() =>
            {
                vm.ImageTappedCommand.Execute(vm.MaterialRequests.Single(r => r.idMaterialRequest == row.idMaterialRequest));
                vm.BtnApproveCommand.Execute(null);
            });
            await _app.WaitUntil(() => stored.Status == 1, "approved");
        }

        [Fact]
        public async Task ExpenseWithTypeValueAndFileIsListedEditedAndDeleted()
        {
            PickableFile("recibo.txt", "recibo");
            var page = await Open<ExpensesView>();
            var vm = (ExpensesViewModel)page.BindingContext;

            var popup = await NewExpense(page);
            await Do(() =>
            {
                popup.FindByName<Picker>("expenseTypeCb").SelectedItem = popup.ExpenseTypeList.Single(t => t.Name == "Refeição");
                popup.FindByName<Entry>("valueLabel").Text = "12.5";
                popup.FindByName<Editor>("descricaoEntry").Text = "Almoço de formação";
                Tap(popup, "Ficheiros");
            });
            await _app.WaitUntil(() => Items(popup, "RequestFilesListView").Any(), "picked file");
            await Do(() => Tap(popup, "OK"));

            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Description == "Almoço de formação" && x.ExpenseTypeName == "Refeição"), "the new row");
            var stored = Store.Expenses.Single(x => x.Description == "Almoço de formação");
            Assert.Equal(12.5m, stored.RequestedValue);
            Assert.Equal("recibo.txt", Store.ExpenseAttachments.Single(f => f.Owner == stored.Id).FileName);

            await Do(() => vm.ItemTappedCommand.Execute(vm.Expenses.Single(x => x.Id == stored.Id)));
            popup = await Popup<ExpensesAddFilesView>();
            await _app.WaitUntil(() => popup.FindByName<Picker>("expenseTypeCb").SelectedItem != null, "loaded expense");
            await Do(() =>
            {
                popup.FindByName<Entry>("valueLabel").Text = "20";
                Tap(popup, "OK");
            });
            await _app.WaitUntil(() => vm.Expenses.Any(x => x.Id == stored.Id && x.RequestedValue == 20m), "the edited row");
            Assert.Equal(20m, Store.Expenses.Single(x => x.Id == stored.Id).RequestedValue);

            await Do(() => vm.DeleteCommand.Execute(vm.Expenses.Single(x => x.Id == stored.Id)));
            await _app.WaitUntil(() => !vm.Expenses.Any(x => x.Id == stored.Id), "row removed");
            Assert.DoesNotContain(Store.Expenses, x => x.Id == stored.Id);
        }

        [Fact]
        public async Task ExpenseWithNoValueIsRefused()
        {
            var page = await Open<ExpensesView>();
            var count = Store.Expenses.Count;

            var popup = await NewExpense(page);
            var shown = _app.ScreenMark();
            await Do(() =>
            {
                popup.FindByName<Picker>("expenseTypeCb").SelectedIndex = 0;
                popup.FindByName<Entry>("valueLabel").Text = "";
                Tap(popup, "OK");
            });

            await _app.WaitForScreen(shown, l => l.StartsWith("alert: ") && l.Contains(LocalTranslationHelper.Localize("YouMustSelectQuantity")));
            Assert.Same(popup, PopupNavigation.Instance.PopupStack.Last());
            Assert.Equal(count, Store.Expenses.Count);
            await Do(() => Tap(popup, "Cancelar"));
        }

        [Fact]
        public async Task ScheduleChangeForADateShowsTheCurrentScheduleAndIsListed()
        {
            var monday = DateTime.Today.AddDays(8 - (int)DateTime.Today.DayOfWeek);
            var vm = (ScheduleChangeViewModel)(await Open<ScheduleChangeView>()).BindingContext;
            var shown = _app.ScreenMark();

            await Do(() => vm.BtnNewCommand.Execute(null));
            var popup = await Popup<ScheduleChangeEditView>();
            await _app.WaitForScreen(shown, l => l == "loading: done");
            await Do(() => popup.FindByName<DatePicker>("dateEntry").Date = monday);
            await _app.WaitUntil(() => popup.FindByName<Entry>("currentScheduleValue").Text == "Normal", "current schedule");
            await Do(() =>
            {
                var schedules = popup.FindByName<Picker>("schedulePicker");
                schedules.SelectedItem = schedules.ItemsSource.Cast<ScheduleDto>().Single(s => s.Name == "Manhã");
                popup.FindByName<Editor>("descricaoEntry").Text = "Consulta médica";
                Tap(popup, "OK");
            });

            await _app.WaitUntil(() => vm.ScheduleChanges.Any(x => x.ScheduleChange.Comments == "Consulta médica" && x.ScheduleBeforeName == "Normal" && x.ScheduleAfterName == "Manhã"), "the new row");
            var stored = Store.ScheduleChanges.Single(x => x.Comments == "Consulta médica");
            Assert.Equal(monday, stored.Date);
            Assert.Equal(Store.Schedules.Single(s => s.Name == "Manhã").IdSchedules, stored.IdScheduleAfter);
        }

        private async Task<ExpensesAddFilesView> NewExpense(ExpensesView page)
        {
            var btnNew = page.FindByName<Button>("btnNew");
            Assert.True(btnNew.IsVisible);
            await Do(() => ((IButtonController)btnNew).SendClicked());
            var popup = await Popup<ExpensesAddFilesView>();
            await _app.WaitUntil(() => popup.FindByName<Picker>("expenseTypeCb").ItemsSource != null, "expense types");
            return popup;
        }

        private async Task<T> Open<T>() where T : Page
        {
            var main = await _app.LoginAs("admin", "admin123");
            await Do(() => main.SelectedMenuItem = main.MenuItems.Single(i => i.ViewType == typeof(T)));
            return await _app.WaitForPage<T>();
        }

        private static void PickableFile(string name, string content)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, name), content);
            DeviceContent.FilesFolder = folder;
        }

        private Task Do(Action action) => _app.Run(() => { action(); return Task.CompletedTask; });

        private async Task<T> Popup<T>() where T : PopupPage
        {
            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is T, typeof(T).Name);
            return (T)PopupNavigation.Instance.PopupStack.Last();
        }

        private static IEnumerable<object> Items(Page popup, string listView) =>
            popup.FindByName<ListView>(listView).ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
    }
}
