/*
 * Drives the employees screens through the shared AppHarness and checks what they show against the
 * in-process server's Store. OpenEmployees logs in as admin, opens EmployeesView and waits until
 * employees and departments have loaded; OpenDetail builds on it by tapping a row. Every read and
 * tap on views or view models goes through _app.Get or _app.Do. Expected values are computed from
 * Store, so they follow the seeded data rather than fixed lists. One test changes the Store under
 * its lock and restores it in finally, because all tests in the collection share that Store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using access.track.Dalbevia.Dtos;
using access.track.Localization;
using access.track.ViewModels;
using access.track.Views;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    [Collection(AppCollection.Name)]
    public class EmployeesTests
    {
        /// <summary>
        /// Expected lists are computed from Store.Visible with this id, so it must match the user
        /// that OpenEmployees logs in as.
        /// </summary>
        private const string Admin = "7592a062-8c1a-469f-af6d-8d31c930913c";
        private readonly AppHarness _app;

        public EmployeesTests(AppHarness app)
        {
            _app = app;
        }

        private Store Store => _app.Server.Store;

        [Fact]
        public async Task TheListShowsTheEmployeesTheUserMaySee()
        {
            var (_, vm) = await OpenEmployees();

            Assert.Equal(Store.Visible(Admin).Select(e => e.Name), await Shown(vm));
        }

        [Fact]
        public async Task WhenTheClientAllowsSelectingAllEmployeesARefreshListsThemAll()
        {
            var admin = Store.Users.Single(u => u.Username == "admin");
            var parameters = Store.Clients.Single(c => c.Code == "DEMO").Parameters;
            // Both changes are made together under the Store lock, and the finally block sets the
            // same two fields back under the same lock, so later tests in the shared collection
            // start from those values.
            lock (Store)
            {
                admin.Employees = new List<Guid> { admin.IdEmployees };
                parameters["AllowSelectAllEmployeesInMobileMultipleMovements"] = true;
            }
            try
            {
                var (page, vm) = await OpenEmployees();
                // With the admin's employee list cut down to its own id, the first load shows
                // exactly one employee.
                Assert.Single(await Shown(vm));

                var list = await _app.Get(() => Descendants(page).OfType<ListView>().Single(l => l.ItemsSource == vm.Employees));
                // A pull-to-refresh on the employees ListView is what should bring in the whole
                // client once the parameter is set.
                await _app.Do(() => list.BeginRefresh());

                // The refreshed list is expected in ascending employee Number order.
                var all = Store.EmployeesOf("DEMO").OrderBy(e => e.Number).Select(e => e.Name).ToList();
                // The refresh loads asynchronously, so the count is awaited before the names are
                // compared.
                await _app.WaitUntil(() => vm.Employees.Count == all.Count, "all employees");
                Assert.Equal(all, await Shown(vm));
            }
            finally
            {
                lock (Store)
                {
                    admin.Employees = new List<Guid>();
                    parameters["AllowSelectAllEmployeesInMobileMultipleMovements"] = false;
                }
            }
        }

        [Fact]
        public async Task SearchingANameLeavesTheMatches()
        {
            var (page, vm) = await OpenEmployees();

            // The lower-case query is still expected to match the name, as asserted below.
            await Type(page, "pereira");

            Assert.Equal(new[] { "João Pedro Pereira" }, await Shown(vm));
        }

        [Fact]
        public async Task ADepartmentFilterLeavesThatDepartmentsEmployees()
        {
            var (page, vm) = await OpenEmployees();
            var departments = page.FindByName<ListView>("DepartmentListView");

            // The row index is looked up by name in vm.Departments, so the test does not depend on
            // where "Produção" sits in the list.
            await _app.Do(() => departments.NotifyRowTapped(vm.Departments.ToList().FindIndex(d => d.name == "Produção"), null));

            Assert.Equal(Store.Visible(Admin).Where(e => Store.DepartmentName(e) == "Produção").Select(e => e.Name), await Shown(vm));
            Assert.Equal("Produção", await _app.Get(() => page.FindByName<Entry>("searchDepartment").Text));

            await _app.Do(() => departments.NotifyRowTapped(vm.Departments.ToList().FindIndex(d => d.name == "Todos"), null));

            Assert.Equal(Store.Visible(Admin).Select(e => e.Name), await Shown(vm));
        }

        [Fact]
        public async Task TheDetailShowsTheEmployeeAndCallAndMailOpenItsPhoneAndEmail()
        {
            var joao = Store.Employees.Single(e => e.Name == "João Pedro Pereira");
            var detail = await OpenDetail(joao.Name);

            var texts = await _app.Get(() => Descendants(detail).OfType<Label>().Select(l => l.Text).Concat(Descendants(detail).OfType<Button>().Select(b => b.Text)).ToList());
            // Every one of these values must appear as the text of a Label or a Button on the
            // detail page, in any order.
            Assert.Subset(texts.ToHashSet(), new HashSet<string> { joao.Name, joao.Number.ToString(), "Produção", joao.CompanyMobilePhone, joao.CompanyEmail });

            // WaitForScreen and ScreenSince take this mark, so only screen lines written after it
            // are matched.
            var shown = _app.ScreenMark();
            await _app.Do(() =>
            {
                Tap(detail, joao.CompanyMobilePhone);
                Tap(detail, joao.CompanyEmail);
            });
            await _app.WaitForScreen(shown, l => l == "open: tel:" + joao.CompanyMobilePhone);
            await _app.WaitForScreen(shown, l => l == "open: mailto:" + joao.CompanyEmail);
        }

        [Fact]
        public async Task TheEmployeesDocumentsAreListedAndOneOpens()
        {
            var ana = Store.Employees.Single(e => e.Name == "Ana Maria Silva");
            var detail = await OpenDetail(ana.Name);

            await _app.Do(() => Tap(detail, L.Localize("Documents")));
            var popup = await _app.Popup<EmployeesDocumentsView>();
            var list = popup.FindByName<ListView>("DocumentsTimeDtoFileListView");
            var names = Store.Documents.Where(d => d.IdEmployee == ana.IdEmployees).Select(d => d.Name).ToList();
            // The documents load after the popup opens, so the count is awaited before the names
            // are compared.
            await _app.WaitUntil(() => Documents(list).Count == names.Count, "documents");
            Assert.Equal(names, await _app.Get(() => Documents(list)));
            Assert.Contains("Contrato", await _app.Get(() => popup.FindByName<Picker>("documentTypeBtn").ItemsSource.Cast<DocumentsTypeDto>().Select(t => t.name).ToList()));

            await _app.Do(() => list.BeginRefresh());
            // After the refresh, the list must have finished refreshing and still hold the same
            // number of documents.
            await _app.WaitUntil(() => !list.IsRefreshing && Documents(list).Count == names.Count, "refreshed");

            var shown = _app.ScreenMark();
            await _app.Do(() => list.NotifyRowTapped(0, null));
            await _app.WaitForScreen(shown, l => l.StartsWith("open: "));
            // Substring(6) drops the six characters of "open: ", which leaves the URL the app
            // asked to open.
            var url = _app.ScreenSince(shown).First(l => l.StartsWith("open: ")).Substring(6);
            // Downloading that URL must return exactly the stored content of the first listed
            // document.
            Assert.Equal(Store.Documents.Single(d => d.Name == names[0]).Content, await new HttpClient().GetStringAsync(url));
            await _app.Do(() => Tap(popup, L.Localize("Cancel")));
        }

        private async Task<(EmployeesView, EmployeesViewModel)> OpenEmployees()
        {
            var page = await _app.Open<EmployeesView>(await _app.LoginAs("admin", "admin123"));
            var vm = (EmployeesViewModel)page.BindingContext;
            // Waiting for more than one department means any single entry present before the load
            // finishes does not satisfy the condition.
            await _app.WaitUntil(() => vm.Employees.Count > 0 && vm.Departments.Count > 1, "employees and departments");
            return (page, vm);
        }

        private async Task<EmployeesDetailView> OpenDetail(string name)
        {
            var (page, vm) = await OpenEmployees();
            var list = await _app.Get(() => Descendants(page).OfType<ListView>().Single(l => l.ItemsSource == vm.Employees));
            await _app.Do(() => list.NotifyRowTapped(vm.Employees.ToList().FindIndex(e => e.Name == name), null));
            return await _app.WaitForPage<EmployeesDetailView>();
        }

        /// <summary>Types the text letter by letter into the search field.</summary>
        private Task Type(EmployeesView page, string text) =>
            _app.Do(() => Enumerable.Range(1, text.Length).ToList().ForEach(n => page.FindByName<Entry>("searchDepartment").Text = text.Substring(0, n)));

        private Task<List<string>> Shown(EmployeesViewModel vm) => _app.Get(() => vm.Employees.Select(e => e.Name).ToList());

        private static List<string> Documents(ListView list) => list.ItemsSource.Cast<DocumentsTimeDto>().Select(d => d.name).ToList();
    }
}
