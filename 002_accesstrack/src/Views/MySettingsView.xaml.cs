using access.track.Services;
using access.track.ViewModels;
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Views
{
    public partial class MySettingsView : ContentPage, IXamarinView, ITransientDependency
    {
        public MySettingsView()
        {
            InitializeComponent();
        }

        // The switch also moves when its binding first shows the current theme; only a change away
        // from the theme in effect switches it.
        private void ThemeSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            if (e.Value != ThemeService.Instance.IsDarkTheme())
            {
                ((MySettingsViewModel)BindingContext).ToggleThemeCommand.Execute(null);
            }
        }
    }
}
