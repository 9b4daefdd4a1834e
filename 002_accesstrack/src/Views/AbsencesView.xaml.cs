/*
 * Code-behind for a page that only loads its XAML; the container makes a new instance each time it
 * is resolved.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class AbsencesView : ContentPage, IXamarinView, ITransientDependency
    {
        public AbsencesView()
        {
            InitializeComponent();
        }
    }
}
