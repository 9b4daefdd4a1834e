/*
 * Checks the user name, password and client, then passes them as an AuthenticateRequest to the
 * account service and runs its login while the page shows as busy. Errors go through
 * WebRequestExecuter. Whatever happens after login, such as navigation, is left to the service.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Services.Account;
using access.track.ViewModels.Base;
using Acr.UserDialogs;
using track.Models;

namespace access.track.ViewModels
{
    /// <summary>
    /// The login page: user name, password and client code go to AccountService, which then opens
    /// the main, change-password or two-factor page by itself.
    /// </summary>
    public class LoginViewModel : XamarinViewModel
    {
        private readonly IAccountService _accountService;
        private string _userName;
        private string _password;
        private string _client;

        /// <summary>
        /// A new command is created on each read of the property.
        /// </summary>
        public ICommand LoginCommand => AsyncCommand.Create(LoginAsync);

        public LoginViewModel(IAccountService accountService)
        {
            _accountService = accountService;
        }

        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        public string Client
        {
            get => _client;
            set
            {
                _client = value;
                RaisePropertyChanged(() => Client);
            }
        }

        private async Task LoginAsync()
        {
            // User name and client must hold more than whitespace, while the password only has to
            // be non-empty.
            if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrEmpty(Password) || string.IsNullOrWhiteSpace(Client))
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("FillInUserPasswordAndClient"));
                return;
            }

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                // The request is set on the service before LoginUserAsync, which takes no
                // arguments. User name and client are trimmed, and the password is sent as typed.
                _accountService.AuthenticateReq = new AuthenticateRequest { Username = UserName.Trim(), Password = Password, Client = Client.Trim() };
                await _accountService.LoginUserAsync();
            }));
        }
    }
}
