/*
 * Loads its XAML only; the container makes a new instance on every resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AttendanceView : ContentPage, IXamarinView, ITransientDependency
    {
        public AttendanceView()
        {
            InitializeComponent();
        }
    }
}
