/*
 * Only its XAML is loaded here; the container makes a new page each resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class SendTwoFactorCodeView : ContentPage, IXamarinView, ITransientDependency
    {
        public SendTwoFactorCodeView()
        {
            InitializeComponent();
        }
    }
}
