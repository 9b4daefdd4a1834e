/*
 * Only loads its XAML; the container gives out a new page at each resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class LoginTaskManagementView : ContentPage, IXamarinView, ITransientDependency
    {
        public LoginTaskManagementView()
        {
            InitializeComponent();
        }
    }
}
