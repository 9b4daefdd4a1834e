/*
 * Holds the signed-in session in one container-wide instance (ISingletonDependency), so consumers
 * resolving IAccessTokenManager share its login result, filters, task-management employee and
 * culture until Logout clears the first three.
 */
using System.Globalization;
using Abp.Dependency;
using access.track.ApiClient.Models;
using access.track.Models.Employees;
using track.Models;

namespace access.track.ApiClient
{
    public class AccessTokenManager : IAccessTokenManager, ISingletonDependency
    {
        public ResultLoginDto ResultLogin { get; set; }

        public FilteredResults FilterResults { get; set; }

        public EmployeeModel EmployeeInformationForTaskManagement { get; set; }

        public CultureInfo CurrentCulture { get; set; }

        /// <summary>
        /// Forgets the session; the chosen culture stays for the next login.
        /// </summary>
        public void Logout()
        {
            ResultLogin = null;
            FilterResults = null;
            EmployeeInformationForTaskManagement = null;
        }
    }
}
