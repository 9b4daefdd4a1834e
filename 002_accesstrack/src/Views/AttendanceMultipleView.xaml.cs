/*
 * Loads its XAML and nothing more; each resolve yields a new page instance.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AttendanceMultipleView : ContentPage, IXamarinView, ITransientDependency
    {
        public AttendanceMultipleView()
        {
            InitializeComponent();
        }
    }
}
