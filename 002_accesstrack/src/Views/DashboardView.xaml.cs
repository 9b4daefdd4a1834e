/*
 * Only loads the XAML; every resolve from the container gives a new page.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class DashboardView : ContentPage, IXamarinView, ITransientDependency
    {
        public DashboardView()
        {
            InitializeComponent();
        }
    }
}
