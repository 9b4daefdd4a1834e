using System.Collections.Generic;

namespace access.track.Models.Employees
{
    /// <summary>
    /// The task tree: top-level tasks and their children.
    /// </summary>
    public class TaskManagementModelResultDto
    {
        public IEnumerable<TaskManagementModel> TasksFather { get; set; }
        public IEnumerable<TaskManagementModel> TasksChild { get; set; }
    }
}
