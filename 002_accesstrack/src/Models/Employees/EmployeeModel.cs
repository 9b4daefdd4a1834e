namespace access.track.Models.Employees
{
    /// <summary>
    /// The employee signed in on the task-management login; nothing is read from it yet.
    /// </summary>
    public class EmployeeModel
    {
    }
}
