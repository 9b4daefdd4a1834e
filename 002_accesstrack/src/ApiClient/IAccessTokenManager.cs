using System.Globalization;
using access.track.ApiClient.Models;
using access.track.Models.Employees;
using track.Models;

namespace access.track.ApiClient
{
    /// <summary>
    /// The signed-in session: the login result (user, employees, functions, parameters and the bearer token), the
    /// movement filters, the employee of the task-management login and the chosen culture.
    /// </summary>
    public interface IAccessTokenManager
    {
        ResultLoginDto ResultLogin { get; set; }

        FilteredResults FilterResults { get; set; }

        EmployeeModel EmployeeInformationForTaskManagement { get; set; }

        CultureInfo CurrentCulture { get; set; }

        void Logout();
    }
}
