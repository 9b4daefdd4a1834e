/*
 * Loads its XAML and nothing more; the container builds one per resolve.
 */
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class MaterialRequestView : ContentPage, IXamarinView, ITransientDependency
    {
        public MaterialRequestView()
        {
            InitializeComponent();
        }
    }
}
