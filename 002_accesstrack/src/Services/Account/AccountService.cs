/*
 * Handles login and logout for the app. LoginUserAsync posts the credentials in AuthenticateReq to
 * the token endpoint, then routes to a change-password page, a two-factor page or the main page
 * according to flags on the returned user. Before the main page is shown, login information is
 * read from a JSON resource embedded in the assembly, merged with stored values for three
 * application settings, and saved. LogoutAsync clears the token, the application context and the
 * stored session, then shows the login page. The service is registered as an ABP singleton, so
 * AuthenticateReq and the injected services are shared for the app's lifetime.
 */
using access.track.ApiClient;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using access.track.Sessions;
using access.track.Sessions.Dto;
using access.track.ViewModels.Base;
using access.track.Views;
using Acr.UserDialogs;
using Abp.Dependency;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using track.Models;
using Xamarin.Forms;
using access.track.Dalbevia;

namespace access.track.Services.Account
{
    public class AccountService : IAccountService, ISingletonDependency
    {
        /// <summary>
        /// Must be assigned before LoginUserAsync runs: that method writes AppName on it, and
        /// AuthenticateSucceed reads its Password afterwards.
        /// </summary>
        public AuthenticateRequest AuthenticateReq { get; set; }
        private readonly IApplicationContext _applicationContext;
        private readonly ISessionAppService _sessionAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly INavigationService _navigationService;
        private readonly IDataStorageService _dataStorageService;
        private readonly IUsersAppService _usersAppService;

        private bool allowMultiSelect;
        private bool requiredObservationOnMobile;

        public AccountService(
            IApplicationContext applicationContext,
            ISessionAppService sessionAppService,
            IAccessTokenManager accessTokenManager,
            INavigationService navigationService,
            IDataStorageService dataStorageService,
            IUsersAppService usersAppService)
        {
            _applicationContext = applicationContext;
            _sessionAppService = sessionAppService;
            _accessTokenManager = accessTokenManager;
            _navigationService = navigationService;
            _dataStorageService = dataStorageService;
            _usersAppService = usersAppService;
        }

        public async Task LoginUserAsync()
        {
            // Stamps the application name into the request before it is serialized and posted.
            AuthenticateReq.AppName = "time";

            var result = await HttpLoginAsync(AuthenticateReq);

            // HttpLoginAsync returns null for transport errors and for rejected logins without a
            // message, and both are reported as invalid credentials. A server message comes back
            // as a non-null result with messageResult set.
            if (result != null)
            {
                await AuthenticateSucceed(result);
                // The result is stored only when there is no server message. This happens after
                // AuthenticateSucceed, so it covers the change-password and two-factor paths as
                // well as the main-page path.
                if (string.IsNullOrEmpty(result.messageResult))
                    await _dataStorageService.StoreResultLoginAsync(result);
            }
            else
            {
                UserDialogs.Instance.Toast(LocalTranslation.InvalidUserNameOrPassword);
            }
        }

        /// <summary>
        /// Receives only the non-null results passed by LoginUserAsync. Checks run in a fixed order
        /// (server message, forced password change, two-factor), and the first match ends the
        /// method, so a user who needs both a password change and a second factor sees the password
        /// page first.
        /// </summary>
        private async Task AuthenticateSucceed(ResultLoginDto result)
        {
            // A server message means the login was refused. The message is localized and shown,
            // and no page change happens.
            if(result != null && !string.IsNullOrEmpty(result.messageResult))
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize(result.messageResult));
                return;
            }

            // Copies the entered password onto the returned user before the result is handed to
            // the token manager and, later, to storage.
            result.UserDto.Password = AuthenticateReq.Password;

            // Makes the result available to other services through the token manager before any
            // navigation.
            _accessTokenManager.ResultLogin = result;
                       
            if (_accessTokenManager.ResultLogin.UserDto.ChangePasswordNextLogin)
            {
                // Waits for the user to dismiss the alert before the main page is replaced.
                await UserDialogs.Instance.AlertAsync(
                LocalTranslationHelper.Localize("ChangePasswordToLogin"),
                LocalTranslationHelper.Localize("ChangePassword"),
                LocalTranslationHelper.Localize("Ok")
                );

                await _navigationService.SetMainPage<ChangePasswordView>();
                return;
            }

            if (_accessTokenManager.ResultLogin.UserDto.Need2FA)
            {
                // Passes the login result to the two-factor view; session setup and the main page
                // are skipped on this path.
                await _navigationService.SetMainPage<SendTwoFactorCodeView>(result);
                return;
            }

            // Login information must be set and stored before the user configuration is fetched
            // and MainView is shown.
            await SetCurrentUserInfoAsync();

            await UserConfigurationManager.GetAsync(null);
            await _navigationService.SetMainPage<MainView>(null, true);
        }

        /// <summary>
        /// Posts the serialized request to "api/TokenAuth/Login", resolved against the client's
        /// base address. Only FlurlHttpException and HttpRequestException are caught and turned
        /// into null. Other exceptions, such as a failure to parse a malformed response body, reach
        /// the caller.
        /// </summary>
        public async Task<ResultLoginDto> HttpLoginAsync(AuthenticateRequest login)
        {
            using (var client = CreateHttpClient())
            {
                try
                {
                    var settings = new JsonSerializerSettings();
                    // Serializes with NullToEmptyStringResolver as the contract resolver.
                    settings.ContractResolver = new NullToEmptyStringResolver();

                    var myContent = JsonConvert.SerializeObject(login, Formatting.Indented, settings);

                    var buffer = Encoding.UTF8.GetBytes(myContent);
                    var byteContent = new ByteArrayContent(buffer);
                    byteContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    var response = await client.PostAsync("api/TokenAuth/Login", byteContent);
                    if (response.IsSuccessStatusCode)
                    {
                        var readTask = await response.Content.ReadAsStringAsync();
                        // Null values in the response are ignored during deserialization, so the
                        // matching DTO properties keep their defaults.
                        var AuthenticateResult = JsonConvert.DeserializeObject<ResultLoginDto>(readTask, new JsonSerializerSettings()
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });

                        return AuthenticateResult;
                    }
                    else
                    {
                        // For a non-success status, the body is parsed as dynamic JSON and its
                        // "message" property is read. A missing or empty message yields null,
                        // which LoginUserAsync reports as invalid credentials. Otherwise a result
                        // is returned that carries only messageResult.
                        var result = await response.Content.ReadAsStringAsync();
                        dynamic jsonResult = JsonConvert.DeserializeObject(result);
                        var messageFinal = (string)jsonResult.message;
                        ResultLoginDto WrongAuthenticateResult = new ResultLoginDto();
                        WrongAuthenticateResult.messageResult = messageFinal;
                        return string.IsNullOrEmpty(messageFinal) ? null : WrongAuthenticateResult;
                    }
                }
                catch (Flurl.Http.FlurlHttpException e)
                {
                    return null;
                }
                catch (HttpRequestException)
                {
                    return null;
                }
            }
        }

        public async Task LogoutAsync()
        {
            // Clears the token, then the in-memory login info, then the persisted session. Only
            // after that is the login page shown.
            _accessTokenManager.Logout();
            _applicationContext.ClearLoginInfo();
            _dataStorageService.ClearSessionPersistance();

            await GoToLoginPageAsync();
        }

        private async Task GoToLoginPageAsync()
        {
            // Replaces the whole navigation stack by setting MainPage to a new NavigationPage
            // rooted at LoginView. It does not go through the navigation service.
            Application.Current.MainPage = new NavigationPage(new LoginView());
        }

        private async Task SetCurrentUserInfoAsync()
        {
            await GetCurrentUserInfoExecuted(await GetCurrentLoginInformations());
        }

        public static async Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations()
        {
            // Login information is read from a JSON file embedded as a resource in the assembly
            // that contains UserConfigurationManager, not from the server.
            var jsonFileName = $"access.track.UI.Assets.CurrentLoginInformations.json";

            var UserConfiguration = new GetCurrentLoginInformationsOutput();

            var assembly = typeof(UserConfigurationManager).GetTypeInfo().Assembly;

            // If no resource has this name, the stream is null and the StreamReader constructor
            // throws ArgumentNullException.
            var stream = assembly.GetManifestResourceStream(jsonFileName);

            string jsonString = "";
            using (var reader = new StreamReader(stream))
            {
                jsonString = reader.ReadToEnd();
                // The deserialized object replaces the empty instance created above.
                UserConfiguration = JsonConvert.DeserializeObject<GetCurrentLoginInformationsOutput>(jsonString);
            }

            return UserConfiguration;
        }

        /// <summary>
        /// Sets the embedded login info on the application context, then overrides three
        /// application settings with stored values when they exist, and persists the merged result.
        /// </summary>
        private async Task GetCurrentUserInfoExecuted(GetCurrentLoginInformationsOutput result)
        {
            _applicationContext.SetLoginInfo(result);

            // Reads the login info saved by an earlier session, which may be null.
            var loginInfo = _dataStorageService.RetrieveLoginInfo();

            // The stored timeout wins only when it is greater than zero. For example, stored 0 and
            // embedded 300 give 300, while stored 600 gives 600.
            var inactivityTimeOut = loginInfo?.Application != null && loginInfo.Application.InactivityTimeOut > 0
                ? loginInfo.Application.InactivityTimeOut
                : _applicationContext.LoginInfo.Application.InactivityTimeOut;

            // There is no fallback to the embedded value here: without stored application
            // settings, ConvertCard is false.
            var convertCard = loginInfo?.Application != null ? loginInfo.Application.ConvertCard : false;

            // A stored PIN is used when it is non-empty; otherwise the embedded PIN stays.
            var entryAdminPin = loginInfo?.Application != null && !string.IsNullOrEmpty(loginInfo.Application.TaskManagementAdminPin)
                ? loginInfo.Application.TaskManagementAdminPin
                : _applicationContext.LoginInfo.Application.TaskManagementAdminPin;

            _applicationContext.LoginInfo.Application.InactivityTimeOut = inactivityTimeOut;
            _applicationContext.LoginInfo.Application.ConvertCard = convertCard;
            _applicationContext.LoginInfo.Application.TaskManagementAdminPin = entryAdminPin;

            // Saves the merged info so the next login reads these values back at
            // RetrieveLoginInfo.
            await _dataStorageService.StoreLoginInformationAsync(_applicationContext.LoginInfo);
        }

        /// <summary>
        /// Creates a new client on each call, with relative paths resolved against
        /// ApiUrlConfig.BaseUrl; HttpLoginAsync disposes it with a using block.
        /// </summary>
        private static HttpClient CreateHttpClient() =>
            new HttpClient(new HttpClientHandler())
            {
                BaseAddress = new System.Uri(ApiUrlConfig.BaseUrl),
            };

        /// <summary>
        /// Maps a nullable integer to a boolean through its string form. Only 0 gives false; 1, any
        /// other number such as 5 or -1, and null all give true.
        /// </summary>
        public bool ConvertToBolean(int? value)
        {
            try
            {
                switch (value.ToString().ToLower())
                {
                    case "0":
                        return false;
                    case "false":
                        return false;
                    case "1":
                        return true;
                    case "true":
                        return true;
                    default:
                        // Any value not matched above, including null, is treated as true.
                        return true;
                }
            }
            catch (Exception e)
            {
                // An exception also yields true, the same as the default branch.
                return true;
            }
        }
    }
}
