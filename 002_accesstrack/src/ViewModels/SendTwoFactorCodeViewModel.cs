using System.Threading.Tasks;
using System.Windows.Input;
using access.track.Core.Threading;
using access.track.Services.Account;
using access.track.ViewModels.Base;
using track.Models;

namespace access.track.ViewModels
{
    /// <summary>
    /// Opened by AccountService with the login result of a user who needs a second factor. No
    /// service verifies a code, so the page offers only the way back to login.
    /// </summary>
    public class SendTwoFactorCodeViewModel : XamarinViewModel
    {
        private readonly IAccountService _accountService;
        private ResultLoginDto _resultLogin;

        public ICommand BackToLoginCommand => AsyncCommand.Create(_accountService.LogoutAsync);

        public SendTwoFactorCodeViewModel(IAccountService accountService)
        {
            _accountService = accountService;
        }

        public string UserName => _resultLogin?.UserDto?.Username;

        public override Task InitializeAsync(object navigationData)
        {
            _resultLogin = navigationData as ResultLoginDto;
            RaisePropertyChanged(() => UserName);
            return Task.CompletedTask;
        }
    }
}
