/*
 * Client for the server's user-account service. Each method forwards to the base class's GetAsync
 * or PostAsync, passing its own name through nameof and its arguments wrapped in an anonymous
 * object. The caller gets back the result typed as the method declares.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;
using track.Models;

namespace access.track.ApiClient
{
    public class ProxyUsersAppService : ProxyAppServiceBase, IUsersAppService
    {
        /// <summary>
        /// Anonymous-object member names come from the parameter names, so renaming a parameter
        /// here changes the field name sent to the server.
        /// </summary>
        public Task<UsersDto> GetUserDetailsFromLogin(string username, string password, string client) => GetAsync<UsersDto>(nameof(GetUserDetailsFromLogin), new { username, password, client });
        public Task<UsersDto> GetUserDetailsFromLoginWithLicence(string username, string password, string appName, string client) => GetAsync<UsersDto>(nameof(GetUserDetailsFromLoginWithLicence), new { username, password, appName, client });
        /// <summary>
        /// Unlike the two methods above, sends the login as a single LoginDto body with POST.
        /// </summary>
        public Task<UsersDto> UserDetailsFromLogin(LoginDto user) => PostAsync<UsersDto>(nameof(UserDetailsFromLogin), user);
        public Task<UsersDto> getUsers(string login, string password, bool isEncrypted, string client) => GetAsync<UsersDto>(nameof(getUsers), new { login, password, isEncrypted, client });
        /// <summary>
        /// Returns the server's string reply; all twelve arguments travel in one anonymous object.
        /// </summary>
        public Task<string> addOrUpdateUsers(string name, string email, string username, string password, bool active, string phone, string idEmployee, string usernameAD, bool automaticApproval, bool changePasswordNextLogin, bool adminApproval, string client) => PostAsync<string>(nameof(addOrUpdateUsers), new { name, email, username, password, active, phone, idEmployee, usernameAD, automaticApproval, changePasswordNextLogin, adminApproval, client });
        public Task<int> changeUsersPass(string idUser, string password, string client) => PostAsync<int>(nameof(changeUsersPass), new { idUser, password, client });
        /// <summary>
        /// The result is typed as a DataTable, not a DTO.
        /// </summary>
        public Task<DataTable> getUserId(string username, string client) => GetAsync<DataTable>(nameof(getUserId), new { username, client });
        public Task<string> getParameterValueByName(string pParameterName, string client) => GetAsync<string>(nameof(getParameterValueByName), new { pParameterName, client });
        public Task<List<UsersRoleFunctionsDto>> getUserRolesAndParameters(string idUser, string client) => GetAsync<List<UsersRoleFunctionsDto>>(nameof(getUserRolesAndParameters), new { idUser, client });
    }
}
