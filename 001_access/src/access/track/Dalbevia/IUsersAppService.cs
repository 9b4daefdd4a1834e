/*
 * Declares user login lookups that return UsersDto, user creation or update, password change, id
 * and parameter lookups, and role retrieval.
 */
using Abp.Application.Services;
using access.track.Dalbevia.Dtos;
using track.Models;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface IUsersAppService : IApplicationService
    {
        #region Users
        Task<UsersDto> GetUserDetailsFromLogin(string username, string password, string client);

        Task<UsersDto> GetUserDetailsFromLoginWithLicence(string username, string password, string appName, string client);

        /// <summary>
        /// Takes one LoginDto object, where the two methods above take separate strings.
        /// </summary>
        Task<UsersDto> UserDetailsFromLogin(LoginDto user);

        /// <summary>
        /// Unlike the login methods above, this one takes an isEncrypted flag along with login and
        /// password.
        /// </summary>
        Task<UsersDto> getUsers(string login, string password, bool isEncrypted, string client);

        /// <summary>
        /// automaticApproval, changePasswordNextLogin and adminApproval sit among string arguments,
        /// so positional calls must keep this order.
        /// </summary>
        Task<string> addOrUpdateUsers(string name, string email, string username, string password, bool active, string phone,
            string idEmployee, string usernameAD, bool automaticApproval, bool changePasswordNextLogin,bool adminApproval, string client);

        Task<int> changeUsersPass(string idUser, string password, string client);

        Task<DataTable> getUserId(string username, string client);

        Task<string> getParameterValueByName(string pParameterName, string client);

        Task<List<UsersRoleFunctionsDto>> getUserRolesAndParameters(string idUser, string client);
        #endregion
    }
}
