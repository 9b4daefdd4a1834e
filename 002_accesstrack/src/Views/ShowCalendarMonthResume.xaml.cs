namespace access.track.Views
{
    public partial class ShowCalendarMonthResume : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ShowCalendarMonthResume(string pIdEmployee, int pYear, int pMonth)
        {
            InitializeComponent();
        }
    }
}
