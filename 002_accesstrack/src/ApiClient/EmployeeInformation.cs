namespace access.track.ApiClient
{
    /// <summary>
    /// Mapped both ways with Models.Common.EmployeesInformationPersistanceModel by member name.
    /// </summary>
    public class EmployeeInformation
    {
        public string EmployeeName { get; set; }

        public int EmpoloyeeId { get; set; }
    }
}
