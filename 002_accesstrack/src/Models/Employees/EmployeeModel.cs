namespace access.track.Models.Employees
{
    /// <summary>
    /// The employee signed in on the task-management login (a row of GetEmployeeByNumberAndPassword).
    /// </summary>
    public class EmployeeModel
    {
        public string idEmployees { get; set; }
        public int number { get; set; }
        public string name { get; set; }
    }
}
