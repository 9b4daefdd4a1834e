/*
 * Code-behind for the employee list page, with a department search box and a dropdown of matching
 * departments. Typing runs the view model's PerformSearch and shows the dropdown only while there
 * are matches. Focusing the box or clearing its text refills Departments from DepartmentsTotal if
 * it was emptied. Picking a department, by tap or by selection, stores it on the view model and
 * refilters employees only when the department id changed. It then writes the department's name
 * into the box and hides the dropdown. Every handler toggles DepartmentListView.IsVisible, and the
 * isInit flag is shared across TextChanged calls.
 */
using Abp.Dependency;
using access.track.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Specialized;
using access.track.Models.Departments;

namespace access.track.Views
{
    public partial class EmployeesView : ContentPage, IXamarinView, ITransientDependency
    {
        /// <summary>
        /// Records that the first TextChanged event has already been consumed.
        /// </summary>
        private bool isInit = false;

        public EmployeesView()
        {
            InitializeComponent();
        }
        
        void ListView_ItemTapped(System.Object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            DepartmentListView.IsVisible = false;
        }
        async void searchDepartment_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // The very first TextChanged is skipped whatever its text; it only flips the flag.
            if (!isInit)
            {
                isInit = true;
                return;
            }

            var viewModel = (EmployeesViewModel)BindingContext;

            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                DepartmentListView.IsVisible = false;
                // Example: searching "zz" matches nothing and leaves Departments empty; clearing
                // the box then refills it with the full list.
                if (viewModel.Departments.Count == 0) viewModel.Departments.AddRange(viewModel.DepartmentsTotal, NotifyCollectionChangedAction.Add);
            }
            else
            {
                DepartmentListView.IsVisible = true;
                await viewModel.PerformSearch(e.NewTextValue);

                // Hides the dropdown again when the search finds no department.
                if (viewModel.Departments.Count == 0)
                {
                    DepartmentListView.IsVisible = false;
                }

            }
        }

        async void DepartmentListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var obj = e.Item;

            DepartmentsListModel selectedDepartment = obj as DepartmentsListModel;

            if (selectedDepartment != null)
            {

                var viewModel = (EmployeesViewModel)BindingContext;

                // Setting Text raises TextChanged, which shows the dropdown and searches for this
                // name. The department filter below has the last word, and the line after hides the dropdown.
                searchDepartment.Text = selectedDepartment.name;

                // When no department is chosen yet, Department is null. The left side is then
                // null, so any non-null selected id counts as a change and triggers the filter.
                if (viewModel.Department?.idDepartment != selectedDepartment.idDepartment)
                {
                    viewModel.Department = selectedDepartment;

                    // The tap path calls FilterEmployeesAsync, while the selection path calls
                    // FilterEmployeesByDepartmentAsync.
                    await viewModel.FilterEmployeesAsync();
                }
            }

            DepartmentListView.IsVisible = false;
        }

        void searchDepartment_Focused(object sender, FocusEventArgs e)
        {
            EmployeesViewModel vm = (EmployeesViewModel)BindingContext;

            // Focusing an emptied search restores the full department list before showing the
            // dropdown.
            if (vm.Departments.Count == 0)
            {
                vm.Departments.AddRange(vm.DepartmentsTotal, NotifyCollectionChangedAction.Add);
            }

            DepartmentListView.IsVisible = true;
        }
        void searchDepartment_Unfocused(object sender, FocusEventArgs e)
        {
            DepartmentListView.IsVisible = false;
        }


        async void DepartmentListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection returns early and leaves the dropdown's visibility unchanged.
            if (e.CurrentSelection.Count == 0) return;

            DepartmentsListModel selectedDepartment = e.CurrentSelection.FirstOrDefault() as DepartmentsListModel;

            if (selectedDepartment != null)
            {

                var viewModel = (EmployeesViewModel)BindingContext;
                if (viewModel.Department?.idDepartment != selectedDepartment.idDepartment)
                {
                    viewModel.Department = selectedDepartment;

                    await viewModel.FilterEmployeesByDepartmentAsync();
                }

                // Here the name is written after filtering. The TextChanged it raises shows the
                // dropdown and searches, and the next line hides the dropdown again.
                searchDepartment.Text = selectedDepartment.name;
            }

            DepartmentListView.IsVisible = false;
        }
    }
}
