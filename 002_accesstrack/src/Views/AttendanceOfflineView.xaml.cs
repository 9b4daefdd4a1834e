/*
 * Only its XAML loads here; each resolve from the container gives a new page.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AttendanceOfflineView : ContentPage, IXamarinView, ITransientDependency
    {
        public AttendanceOfflineView()
        {
            InitializeComponent();
        }
    }
}
