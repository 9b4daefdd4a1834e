/*
 * Loads the page's XAML; ITransientDependency makes the dependency container create a new instance
 * each time it is resolved.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AboutView : ContentPage, IXamarinView, ITransientDependency
    {
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
