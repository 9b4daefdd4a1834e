namespace access.track.Models.TaskManagement
{
    /// <summary>
    /// A machine of a sector: the task-management page lists them and starts a task on one.
    /// </summary>
    public class MachinesModel
    {
        public string idMachines { get; set; }
        public string name { get; set; }
    }
}
