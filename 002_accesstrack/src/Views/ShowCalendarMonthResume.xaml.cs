using access.track.ViewModels;
using System;

namespace access.track.Views
{
    /// <summary>
    /// Shows the month's schedule of one employee, a row per day; the view model is given the
    /// employee, year and month and loads at once.
    /// </summary>
    public partial class ShowCalendarMonthResume : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ShowCalendarMonthResume(string pIdEmployee, int pYear, int pMonth)
        {
            InitializeComponent();
            var viewModel = new ShowCalendarMonthResumeViewModel { IdEmployee = pIdEmployee, Year = pYear, Month = pMonth };
            BindingContext = viewModel;
            viewModel.LoadStatusCommand.Execute(null);
        }

        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
    }
}
