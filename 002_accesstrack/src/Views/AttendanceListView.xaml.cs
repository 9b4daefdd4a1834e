/*
 * Loads the page's XAML only; every resolve from the container gives a new page.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AttendanceListView : ContentPage, IXamarinView, ITransientDependency
    {
        public AttendanceListView()
        {
            InitializeComponent();
        }
    }
}
