using Xamarin.Forms;

namespace access.track.Views
{
    /// <summary>
    /// Page with a control-name prefix, read by NavigationBarHelper.
    /// </summary>
    public class BasePage : ContentPage
    {
        public string ControlPrefix { get; set; }
    }
}
