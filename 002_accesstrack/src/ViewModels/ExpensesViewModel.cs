using System.Collections.Generic;
using access.track.ApiClient;
using access.track.ViewModels.Base;

namespace access.track.ViewModels
{
    public class ExpensesViewModel : XamarinViewModel
    {
        private readonly IAccessTokenManager _accessTokenManager;

        /// <summary>
        /// The functions granted to the logged-in user; ExpensesView shows its New button from it.
        /// </summary>
        public List<time.track.logic.Dtos.FunctionDto> FunctionDtoList => _accessTokenManager.ResultLogin.FunctionDtoList;

        public ExpensesViewModel(IAccessTokenManager accessTokenManager)
        {
            _accessTokenManager = accessTokenManager;
        }
    }
}
