/*
 * Wraps employee lists in one-property containers: one holds EmployeeWithOutPhotoListModel records
 * and the other holds EmployeeModel records. Each is marked AutoMapFrom and AutoMapTo of its own
 * type, so AutoMapper can map it onto the same class.
 */
using System.Collections.Generic;
using Abp.AutoMapper;

namespace access.track.Models.Employees
{
    [AutoMapFrom(typeof(EmployeesListStorageModel)), AutoMapTo(typeof(EmployeesListStorageModel))]
    public class EmployeesListStorageModel
    {
        public List<EmployeeWithOutPhotoListModel> EmployeesStorage { get; set; }
    }

    [AutoMapFrom(typeof(EmployeesLoginTaskManagementListStorageModel)), AutoMapTo(typeof(EmployeesLoginTaskManagementListStorageModel))]
    public class EmployeesLoginTaskManagementListStorageModel
    {
        public List<EmployeeModel> EmployeesLoginTaskManagementStorage { get; set; }
    }
}
