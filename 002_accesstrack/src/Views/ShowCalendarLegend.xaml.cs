namespace access.track.Views
{
    public partial class ShowCalendarLegend : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ShowCalendarLegend()
        {
            InitializeComponent();
        }
    }
}
