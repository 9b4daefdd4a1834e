/*
 * Adds lower-case, text-typed properties on top of EmployeeResult's typed ones. C# names are
 * case-sensitive, so idEmployees, name and number are separate from IdEmployees, Name and Number,
 * and setting one leaves the other unchanged.
 */
using track.Models;

namespace access.track.Models.Employees
{
    /// <summary>
    /// An employee's card details, as text; also an EmployeeResult, as the detail page takes it.
    /// </summary>
    public class EmployeesListModel : EmployeeResult
    {
        /// <summary>
        /// A string, while the inherited IdEmployees is a Guid; the two values are not kept in
        /// step.
        /// </summary>
        public string idEmployees { get; set; }
        public string name { get; set; }
        public string dateBirth { get; set; }
        public string profileName { get; set; }
        public string nationality { get; set; }
        public string address { get; set; }
        public string postalCode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string number { get; set; }
        public string departmentName { get; set; }
        public string companyMobilePhone { get; set; }
        public string companyPhone { get; set; }
        public string companyEmail { get; set; }
        public string photoName { get; set; }
        public bool enable { get; set; }
    }
}
