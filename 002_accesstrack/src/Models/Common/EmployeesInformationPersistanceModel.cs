/*
 * Carries an employee name and a numeric id. AutoMapper maps them both ways with
 * EmployeeInformation by matching property names.
 */
using Abp.AutoMapper;
using access.track.ApiClient;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(EmployeeInformation))]
    [AutoMapTo(typeof(EmployeeInformation))]
    public class EmployeesInformationPersistanceModel
    {
        public string EmployeeName { get; set; }
        public int EmpoloyeeId { get; set; }
    }
}
