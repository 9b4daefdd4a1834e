using System;
using access.track.Models.Employees;
using MvvmHelpers;
using track.Models;

namespace access.track.ApiClient.Models
{
    /// <summary>
    /// The movement list's filters: a period (by default from the first of this month to the end of today), a status
    /// (0 = all) and the employees and tasks picked in the filter box.
    /// </summary>
    public class FilteredResults
    {
        public DateTime StartDate { get; set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public DateTime EndDate { get; set; } = DateTime.Today.AddDays(1).AddSeconds(-1);

        public int Status { get; set; }

        public ObservableRangeCollection<EmployeeResult> ListEmployeesSelected { get; set; } = new ObservableRangeCollection<EmployeeResult>();

        public ObservableRangeCollection<TaskManagementModel> ListTasksSelected { get; set; } = new ObservableRangeCollection<TaskManagementModel>();
    }
}
