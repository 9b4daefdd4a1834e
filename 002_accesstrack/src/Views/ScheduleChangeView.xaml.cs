/*
 * Code-behind that only loads the XAML; a new page comes from each resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class ScheduleChangeView : ContentPage, IXamarinView, ITransientDependency
    {
        public ScheduleChangeView()
        {
            InitializeComponent();
        }
    }
}
