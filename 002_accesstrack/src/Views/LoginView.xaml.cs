/*
 * Code-behind that loads its XAML; each resolve from the container builds a new page.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class LoginView : ContentPage, IXamarinView, ITransientDependency
    {
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
