/*
 * Builds small popups in code, each a titled stack of views inside a scroll view, and returns a
 * task for the box's answer. Every public box passes Show a builder that gets a done callback;
 * buttons call done with their answer, and a popup closed any other way answers with a fixed
 * value. Show pushes the page, awaits the first answer and pops the page if it is still on top.
 * The filter box works on copies of the employees and tasks, so the caller's collections change
 * only through the result it gets back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.ApiClient.Models;
using access.track.Core.Dependency;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Models.Employees;
using access.track.Models.Moviments;
using access.track.Models.Warnings;
using access.track.Services.Storage;
using MvvmHelpers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using track.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace access.track.Views.DisplayWindows
{
    /// <summary>
    /// The filter, map, chart and warning boxes the list pages open: each is a popup built here, and
    /// its task completes with the box's answer when it closes.
    /// </summary>
    public static class PopUpWindow
    {
        /// <summary>
        /// A period, first day to the end of the last one; null when cancelled.
        /// </summary>
        public static Task<IEnumerable<DateTime>> DateFilterBox()
        {
            // Sets the start to the first day of this month: on the 17th, AddDays(-16) gives the
            // 1st.
            var start = new DatePicker { Date = DateTime.Today.AddDays(1 - DateTime.Today.Day) };
            var end = new DatePicker { Date = DateTime.Today };
            return Show<IEnumerable<DateTime>>("Date", null, done => new View[]
            {
                start, end,
                Button("Ok", () => done(new[] { start.Date, end.Date.AddDays(1).AddSeconds(-1) })),
                Button("Cancel", () => done(null))
            });
        }

        /// <summary>
        /// The new filter: dates, status (0 all, 1 approved, 2 not approved), and the employees and
        /// tasks with their selection flags. Cancelled, the filter it was given.
        /// </summary>
        public static Task<FilteredResults> DateAndStatusFilterBox(INavigation navigation, bool showEmployees, DateTime startDate, DateTime endDate, int status,
            ObservableRangeCollection<EmployeeResult> employees, ObservableRangeCollection<TaskManagementModel> tasks)
        {
            // The incoming filter, handed back unchanged on Cancel and when the popup is closed
            // another way.
            var given = new FilteredResults { StartDate = startDate, EndDate = endDate, Status = status, ListEmployeesSelected = employees, ListTasksSelected = tasks };
            var start = new DatePicker { Date = startDate.Date };
            var end = new DatePicker { Date = endDate.Date };
            var statusPicker = new Picker { ItemsSource = new[] { "All", "Approved", "NotApproved" }.Select(LocalTranslationHelper.Localize).ToList(), SelectedIndex = status };

            var employeeList = new ObservableRangeCollection<EmployeeResult>();
            if (showEmployees)
            {
                // With no login result or no employee list, no employee checkboxes are shown.
                var loginEmployees = DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin?.EmployeeList ?? new List<EmployeeResult>();
                employeeList.AddRange(loginEmployees.Select(e => new EmployeeResult
                {
                    IdEmployees = e.IdEmployees, Name = e.Name, Number = e.Number,
                    IsSelected = employees?.Any(s => s.IsSelected && s.IdEmployees == e.IdEmployees) == true
                }));
            }
            var storage = DependencyResolver.Resolve<IDataStorageService>();
            var taskList = new ObservableRangeCollection<TaskManagementModel>(
                new[] { false, true }.SelectMany(child => storage.RetrieveCurrentListTasksFromStorage(child))
                .Select(t => new TaskManagementModel { code = t.code, codeName = t.codeName, selectedTask = tasks?.Any(s => s.selectedTask && s.code == t.code) == true }));

            var views = new List<View> { start, end, statusPicker };
            // Each checkbox writes back to its copy, so the lists given as arguments stay
            // unchanged.
            views.AddRange(employeeList.Select(e => Check(e.Name, e.IsSelected, on => e.IsSelected = on)));
            views.AddRange(taskList.Select(t => Check(t.codeName, t.selectedTask, on => t.selectedTask = on)));
            return Show("Movements", given, done =>
            {
                // Ok and Cancel are added inside the builder because only there is done available.
                views.Add(Button("Ok", () => done(new FilteredResults
                {
                    StartDate = start.Date,
                    EndDate = end.Date.AddDays(1).AddSeconds(-1),
                    Status = Math.Max(statusPicker.SelectedIndex, 0),
                    ListEmployeesSelected = employeeList,
                    ListTasksSelected = taskList
                })));
                views.Add(Button("Cancel", () => done(given)));
                return views;
            });
        }

        /// <summary>
        /// Where a movement was made; a map is drawn by the device, so the coordinates are shown.
        /// </summary>
        public static Task<bool> MapBox(INavigation navigation, string latitude, string longitude, string name)
        {
            // The Close button answers true; any other way of closing answers false.
            return Show(name, false, done => new View[]
            {
                new Label { Text = "Latitude: " + latitude },
                new Label { Text = "Longitude: " + longitude },
                Button("Close", () => done(true))
            });
        }

        public static Task ChartBox(INavigation navigation, StatisticsModel statistics, string title)
        {
            // Key-value pairs; each key is a translation key for its label.
            return Numbers(title, new[]
            {
                ("EmployeesIn", statistics.EmployeesIn), ("EmployeesLate", statistics.EmployeesLate), ("EmployeesLateOut", statistics.EmployeesLateOut),
                ("EmployeesOnBreak", statistics.EmployeesOnBreak), ("EmployeesFault", statistics.EmployeesFault), ("EmployeesVacation", statistics.EmployeesVacation),
                ("EmployeesAbsences", statistics.EmployeesAbsences), ("EmployeesExtraHours", statistics.EmployeesExtraHours), ("EmployeesOthers", statistics.EmployeesOthers)
            });
        }

        public static Task OcupationBox(INavigation navigation, StatisticsModel statistics, string title)
        {
            return Numbers(title, new[]
            {
                ("EmployeesIn", statistics.EmployeesIn), ("EmployeesOut", statistics.EmployeesOut), ("EmployeesOnBreak", statistics.EmployeesOnBreak),
                ("ConnectedDevices", statistics.ConnectedDevices)
            });
        }

        /// <summary>
        /// The warnings with their documents; a document's button downloads it and hands it to the
        /// device's viewer.
        /// </summary>
        public static Task WarningsBox(INavigation navigation, ObservableRangeCollection<WarningsNewModel> warnings, IMovimentsAppService movimentsAppService, string client)
        {
            var views = new List<View>();
            // Null warnings give a box holding only its title and Close.
            foreach (var warning in warnings ?? new ObservableRangeCollection<WarningsNewModel>())
            {
                views.Add(new Label { Text = warning.Title, FontAttributes = FontAttributes.Bold });
                views.Add(new Label { Text = warning.PublishDate, FontSize = 12 });
                views.Add(new Label { Text = warning.Description });
                foreach (var document in warning.documents ?? new List<DocumentsModel>())
                {
                    // Each document button downloads and opens its own document.
                    views.Add(new Button { Text = document.documentName, Command = new Command(async () => await OpenDocumentAsync(movimentsAppService, document, client)) });
                }
            }
            return Show("Warning", true, done =>
            {
                views.Add(Button("Close", () => done(true)));
                return views;
            });
        }

        private static async Task OpenDocumentAsync(IMovimentsAppService movimentsAppService, DocumentsModel document, string client)
        {
            var file = await movimentsAppService.GetWarningsDocumentsByidWarningsDocuments(document.idWarningsDocuments, client);
            // A missing file ends quietly, and the box stays open.
            if (file == null)
            {
                return;
            }
            // The URL form depends on ApiUrlConfig.NewApi; the new form strips spaces from the
            // file name, the old one passes name, type and token as query parameters.
            var fileUrl = ApiUrlConfig.NewApi
                ? ApiUrlConfig.BaseUrl + "/" + file.FileToken + "/" + file.FileName.Replace(" ", "")
                : $"{ApiUrlConfig.BaseUrl}File/DownloadTempFile?FileName={file.FileName}&fileType={file.FileType}&fileToken={file.FileToken}";
            await Launcher.OpenAsync(new Uri(fileUrl));
        }

        private static Task<bool> Numbers(string title, IEnumerable<(string Key, string Value)> numbers)
        {
            return Show(title, true, done =>
            {
                // A null value is shown as 0.
                var views = numbers.Select(n => (View)new Label { Text = LocalTranslationHelper.Localize(n.Key) + ": " + (n.Value ?? "0") }).ToList();
                views.Add(Button("Close", () => done(true)));
                return views;
            });
        }

        private static View Check(string text, bool isChecked, Action<bool> changed)
        {
            var box = new CheckBox { IsChecked = isChecked };
            // Reports each change to the caller's setter, which keeps the model's flag in step.
            box.CheckedChanged += (s, e) => changed(e.Value);
            return new StackLayout { Orientation = StackOrientation.Horizontal, Children = { box, new Label { Text = text, VerticalOptions = LayoutOptions.Center } } };
        }

        private static Button Button(string key, Action clicked)
        {
            // The key is localized, so callers pass translation keys, not text.
            return new Button { Text = LocalTranslationHelper.Localize(key), Command = new Command(clicked) };
        }

        /// <summary>
        /// Pushes a popup titled title holding the views build makes, and completes with what its
        /// buttons answer; closed otherwise (back button), with closedAnswer.
        /// </summary>
        private static async Task<T> Show<T>(string title, T closedAnswer, Func<Action<T>, IEnumerable<View>> build)
        {
            // TrySetResult keeps only the first answer: a button's answer stands, and the closed
            // answer set when the page disappears is ignored.
            var answer = new TaskCompletionSource<T>();
            var layout = new StackLayout { Padding = 20, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Center };
            layout.Children.Add(new Label { Text = LocalTranslationHelper.Localize(title), FontAttributes = FontAttributes.Bold });
            // The views are built before the page exists, and done simply completes the task.
            foreach (var view in build(value => answer.TrySetResult(value)))
            {
                layout.Children.Add(view);
            }
            var page = new PopupPage { Title = LocalTranslationHelper.Localize(title), Content = new ScrollView { Content = layout } };
            page.Disappearing += (s, e) => answer.TrySetResult(closedAnswer);

            await PopupNavigation.Instance.PushAsync(page);
            var result = await answer.Task;
            // A button answer leaves the page on screen, so it is popped here; after a back press
            // the page is gone, and popping would remove another popup.
            if (PopupNavigation.Instance.PopupStack.LastOrDefault() == page)
            {
                await PopupNavigation.Instance.PopAsync();
            }
            return result;
        }
    }
}
