/*
 * Loads the page's XAML; the container builds a new one at each resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class ChangePasswordView : ContentPage, IXamarinView, ITransientDependency
    {
        public ChangePasswordView()
        {
            InitializeComponent();
        }
    }
}
