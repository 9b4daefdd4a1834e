/*
 * Content view with no code of its own beyond loading its XAML.
 */
using Xamarin.Forms;

namespace access.track.Controls
{
    public partial class Divider : ContentView
    {
        public Divider()
        {
            InitializeComponent();
        }
    }
}
