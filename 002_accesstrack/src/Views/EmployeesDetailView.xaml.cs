/*
 * Code-behind for an employee detail page. Each of its three button handlers takes the page's
 * EmployeesDetailViewModel from BindingContext and runs one of its commands (phone, mail or
 * documents) with a null parameter. The actual work happens in the view model's commands, not
 * here.
 */
using Abp.Dependency;
using access.track.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Views
{
    public partial class EmployeesDetailView : ContentPage, IXamarinView, ITransientDependency
    {
        public EmployeesDetailView()
        {
            InitializeComponent();
        }

        private void btnPhone_Clicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                // `as` gives null when BindingContext is another type. The call below then throws,
                // the empty catch absorbs it, and the tap does nothing.
                var employeesDetailViewModel = this.BindingContext as EmployeesDetailViewModel;
                employeesDetailViewModel.PhoneCallCommand.Execute(null);
            }
            catch
            {
            }
        }

        private void btnMail_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                var employeesDetailViewModel = this.BindingContext as EmployeesDetailViewModel;
                employeesDetailViewModel.MailCallCommand.Execute(null);
            }
            catch
            {
            }
        }
        private void btnDocuments_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                var employeesDetailViewModel = this.BindingContext as EmployeesDetailViewModel;
                employeesDetailViewModel.DocumentsCallCommand.Execute(null);
            }
            catch
            {
            }
        }
    }
}
