namespace access.track.Views
{
    public partial class PopUpAccessMessageView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public PopUpAccessMessageView(string pMessage, string pTitle, string pButtonText, string pButtonCancelText = "", bool entry = false, bool dropdown = false, bool pOption = false, string pOptionText = "")
        {
            InitializeComponent();
        }
    }
}
