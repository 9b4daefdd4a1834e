using System;

namespace access.track.Views
{
    /// <summary>
    /// The colours of the calendar's days: vacation marked and approved, absence, holiday, schedule.
    /// </summary>
    public partial class ShowCalendarLegend : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ShowCalendarLegend()
        {
            InitializeComponent();
        }

        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
    }
}
