/*
 * Only loads its XAML; the container creates a fresh page on every resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class LoginCanteenModeView : ContentPage, IXamarinView, ITransientDependency
    {
        public LoginCanteenModeView()
        {
            InitializeComponent();
        }
    }
}
