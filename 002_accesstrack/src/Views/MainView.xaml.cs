/*
 * Builds the master-detail main page: it resolves its view model from the container, gives the
 * shared image loader its own HTTP client, and applies dark theme colors once while the page is
 * built.
 */
using access.track.Services;
using access.track.ViewModels;
using Xamarin.Forms;
using FFImageLoading;
using System.Net.Http;
using System.Net.Security;

namespace access.track.Views
{
    public partial class MainView : MasterDetailPage, IXamarinView, Abp.Dependency.ITransientDependency
    {
        private readonly MainViewModel _viewModel;
        public MainView()
        {
            InitializeComponent();

            // The cast below keeps this same resolved instance in _viewModel.
            BindingContext = Core.Dependency.DependencyResolver.Resolve<MainViewModel>();
            _viewModel = BindingContext as MainViewModel;

            NavigationPage.SetHasNavigationBar(this, false);
            Title = "MainView";

            // The callback accepts a server certificate only when validation reported no policy
            // errors.
            HttpClientHandler httpClientHandler = new HttpClientHandler()
            {
                ClientCertificateOptions = ClientCertificateOption.Manual,
                ServerCertificateCustomValidationCallback =
                    (httpRequestMessage, cert, cetChain, policyErrors) =>
                    {
                        return policyErrors == SslPolicyErrors.None;
                    }
            };

            var config = new FFImageLoading.Config.Configuration()
            {
                HttpClient = new HttpClient(httpClientHandler)
            };

            // Initialize sets the shared ImageService configuration, so later image loads use this
            // client, and it runs again each time a new page is built.
            ImageService.Instance.Initialize(config);

            // The theme is read only here, so a later theme change does not recolor this page.
            if (ThemeService.Instance.IsDarkTheme())
            {
                logoutImage.Source = "resource://access.track.UI.Assets.Images.SVG.botao_terminar_sessao_w.svg";
                BackgroundColor = Color.FromHex("#474747");
                PoweredByLabel.TextColor = Color.FromHex("#ffffff");
                logoutText.TextColor = Color.FromHex("#ffffff");
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
