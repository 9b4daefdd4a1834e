/*
 * A popup that shows a title, a message and one button whose text is given, and closes with
 * animation when it is pressed.
 */
using System;
using Rg.Plugins.Popup.Services;

namespace access.track.Views
{
    /// <summary>
    /// A message with a title and one button that closes it.
    /// </summary>
    public partial class PopUpAccessMessageView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public PopUpAccessMessageView(string pMessage, string pTitle, string pButtonText, string pButtonCancelText = "", bool entry = false, bool dropdown = false, bool pOption = false, string pOptionText = "")
        {
            InitializeComponent();
            // The title is set both on the page and on its label.
            Title = pTitle;
            titleLabel.Text = pTitle;
            messageLabel.Text = pMessage;
            okButton.Text = pButtonText;
        }

        private async void okButton_Clicked(object sender, EventArgs e)
        {
            // Passing true animates the close.
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
