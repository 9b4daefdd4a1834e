/*
 * Changes the signed-in user's password through the users service, then signs the user out.
 * ChangePasswordAsync first checks locally that the two entries match and are not empty. Inside
 * the busy indicator and the shared request wrapper, it then sends the user id, the new password
 * and the client. A positive count from the server means success and triggers the logout; any
 * other result shows a generic error.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Services.Account;
using access.track.ViewModels.Base;
using Acr.UserDialogs;

namespace access.track.ViewModels
{
    /// <summary>
    /// The new password, typed twice, is sent for the signed-in user; the user then logs in again
    /// with it.
    /// </summary>
    public class ChangePasswordViewModel : XamarinViewModel
    {
        private readonly IUsersAppService _usersAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IAccountService _accountService;
        private string _newPassword;
        private string _confirmPassword;

        public ICommand ChangePasswordCommand => AsyncCommand.Create(ChangePasswordAsync);

        public ChangePasswordViewModel(IUsersAppService usersAppService, IAccessTokenManager accessTokenManager, IAccountService accountService)
        {
            _usersAppService = usersAppService;
            _accessTokenManager = accessTokenManager;
            _accountService = accountService;
        }

        public string NewPassword
        {
            get => _newPassword;
            set
            {
                _newPassword = value;
                RaisePropertyChanged(() => NewPassword);
            }
        }

        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                _confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }

        private async Task ChangePasswordAsync()
        {
            // An empty new password is refused even when both fields are equal, and nothing is
            // sent.
            if (string.IsNullOrEmpty(NewPassword) || NewPassword != ConfirmPassword)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("PasswordsMustMatch"));
                return;
            }

            // The local check runs before this wrapper, so a mismatch costs no request and no
            // loading dialog.
            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                var user = _accessTokenManager.ResultLogin.UserDto;
                // Only a count above zero counts as changed; zero or a negative count keeps the
                // current session.
                if (await _usersAppService.changeUsersPass(user.IdUsers.ToString(), NewPassword, user.Client) > 0)
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("PasswordChanged"));
                    await _accountService.LogoutAsync();
                }
                else
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                }
            }));
        }
    }
}
