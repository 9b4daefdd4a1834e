using System.Collections.Generic;
using time.track.logic.Dtos;

namespace track.Models
{
    /// <summary>
    /// The answer of api/TokenAuth/Login: the user (with its bearer token), the employees it may see, its own
    /// employee, its functions and the client's and employee's parameters; messageResult is set when the login failed.
    /// </summary>
    public class ResultLoginDto
    {
        public string messageResult { get; set; }
        public UserDto UserDto { get; set; }
        public ParameterSettings ParametersDto { get; set; }
        public EmployeeParameterSettings EmployeeParametersDto { get; set; }
        public List<FunctionDto> FunctionDtoList { get; set; }
        public List<EmployeeResult> EmployeeList { get; set; }
        public EmployeeResult Employee { get; set; }
    }
}
