/*
 * Holds an employee record with every field as text, including dates, status and grouping codes;
 * many codes sit beside a matching description field, such as measure and measureDescription.
 */
namespace access.track.Dalbevia.Dtos
{
    public class Employee
    {

        public string number { get; set; }
        /// <summary>
        /// Start, end, contract and birth dates are plain strings, so their format is not fixed or
        /// checked by this type.
        /// </summary>
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string measure { get; set; }
        public string measureDescription { get; set; }
        /// <summary>
        /// Each coded field such as status has a separate description string; both are set
        /// independently and nothing here ties one to the other.
        /// </summary>
        public string status { get; set; }
        public string statusDescription { get; set; }
        public string name { get; set; }
        public string company { get; set; }
        public string humanResourcesArea { get; set; }
        public string humanResourcesAreaDescript { get; set; }
        public string humanResourcesSubarea { get; set; }
        public string humanResourcesSubareaDescr { get; set; }
        public string costCenter { get; set; }
        public string employeeGroup { get; set; }
        public string employeeGroupDescription { get; set; }
        public string employeeSubgroup { get; set; }
        public string employeeSubgroupDescription { get; set; }
        public string processingArea { get; set; }
        public string processingAreaDescription { get; set; }
        public string position { get; set; }
        public string positionDescription { get; set; }
        public string profession { get; set; }
        public string professionDescription { get; set; }
        public string contractStartDate { get; set; }
        public string contractEndDate { get; set; }
        public string contractReadmissionDate { get; set; }
        public string dateBirth { get; set; }
        public string maritalStatus { get; set; }
        public string gender { get; set; }
        public string citizenCard { get; set; }
        public string citizenCardDate { get; set; }
        public string socialSecurity { get; set; }
        public string function { get; set; }
        public string department { get; set; }


    }
}
