using System;

namespace access.track.Models.Employees
{
    /// <summary>
    /// A task movement in progress of the task-management employee (a row of GetInProgressTasksForEmployeeClient).
    /// </summary>
    public class TaskManagementMovementModel
    {
        public string idTaskManagementEmployeesOrMachinesMovements { get; set; }
        public string idTaskManagement { get; set; }
        public string idMachines { get; set; }
        public string idSectors { get; set; }
        public string name { get; set; }
        public string machineName { get; set; }
        public DateTime startDate { get; set; }
        public bool onBreak { get; set; }
    }
}
