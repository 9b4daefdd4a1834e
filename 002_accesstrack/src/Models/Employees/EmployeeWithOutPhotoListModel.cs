/*
 * Defines a flat data carrier for one employee record with no behaviour of its own. Every member
 * is a public get/set auto-property, so values pass through unchanged and nothing is validated or
 * converted. EmployeesListStorageModel keeps a list of these records. Dates, phone numbers and
 * amounts are held as strings, so any parsing or formatting happens wherever a record is read.
 */
namespace access.track.Models.Employees
{
    public class EmployeeWithOutPhotoListModel
    {
		public string idEmployees { get; set; }
        public string nationality { get; set; }
        public string country { get; set; }
        public string city { get; set; }
        public string profileName { get; set; }
		/// <summary>
		/// Unlike the string id, number is an int and reads as 0 on an instance where it was never
		/// assigned.
		/// </summary>
		public int number { get; set; }
        public string name { get; set; }
        public string departmentName { get; set; }
		public int gender { get; set; }
		/// <summary>
		/// Dates such as dateBirth, identityTicketDate, joinDate, publicFunctionJoinDate and
		/// paymentDate are strings; their format is whatever the producer wrote, and this class
		/// does not check it.
		/// </summary>
		public string dateBirth { get; set; }
		public string fiscalNumber { get; set; }
		public string identityTicket { get; set; }
		public string identityTicketDate { get; set; }
		public string passportNumber { get; set; }
		public string joinDate { get; set; }
		public string address { get; set; }
		public string postalCode { get; set; }
		public string companyMobilePhone { get; set; }
		public string personalHousePhone { get; set; }
		public string personalMobilePhone { get; set; }
		public string personalEmail { get; set; }
		public string companyPhone { get; set; }
		public string companyEmail { get; set; }
		public string password { get; set; }
		public string emergencyName1 { get; set; }
		public string emergencyPhone1 { get; set; }
		public string emergencyName2 { get; set; }
		public string emergencyPhone2 { get; set; }
		public string bloodType { get; set; }
		/// <summary>
		/// enable, oldEmployee, quadro, deleted, hasAccess, ignoreHolidays and ignoreExtraHours are
		/// plain bools that start as false on a new instance.
		/// </summary>
		public bool enable { get; set; }
		public bool oldEmployee { get; set; }
		public string notes { get; set; }
		public string socialSecurity { get; set; }
		public string workType { get; set; }
		public string deviceName { get; set; }
		public int devicePrivilege { get; set; }
		public string minWeekHours { get; set; }
		public string rhEmployeeNumber { get; set; }
		public string initials { get; set; }
		public string activeDirName { get; set; }
		/// <summary>
		/// The int? members such as imported, showdata, removeLunchHour and deficiency start as
		/// null, so an unset value can be told apart from an explicit 0.
		/// </summary>
		public int? imported { get; set; }
		public int? showdata { get; set; }
		public bool quadro { get; set; }
		public int hoursPackage { get; set; }
		public int maritalStatus { get; set; }
		public int vigilantNumber { get; set; }
		public string nib { get; set; }
		public int typeID1 { get; set; }
		public int typeID2 { get; set; }
		public string dependenceNumber { get; set; }
		public int? removeLunchHour { get; set; }
		public int yearVacationDays { get; set; }
		public string desc_grupo_profissional { get; set; }
		public bool deleted { get; set; }
		public bool hasAccess { get; set; }
		public string price { get; set; }
		public int? deficiency { get; set; }
		public int? removeLunchHourWithoutMoviments { get; set; }
		public string nib2 { get; set; }
		public string nib3 { get; set; }
		public string nib4 { get; set; }
		public bool ignoreHolidays { get; set; }
		public string publicFunctionJoinDate { get; set; }
		public string professionalSituation { get; set; }
		public string numberProfessionalSituation { get; set; }
		public bool ignoreExtraHours { get; set; }
		public int? taskManagementDifferentValue { get; set; }
		public int? taskManagementIndexType { get; set; }
		/// <summary>
		/// taskManagementIndexValue is the only double? member; like the other nullable members it
		/// stays null until assigned.
		/// </summary>
		public double? taskManagementIndexValue { get; set; }
		public string paymentDate { get; set; }
		public int? typeOfApproval { get; set; }
		public int? lunchAllowed { get; set; }
		public int? lunchEntryAllowed { get; set; }
		public int? differentPackageHoursConfigurations { get; set; }
		public int? differentParameters { get; set; }
		public string auxiliar { get; set; }
		public string deviceNumber { get; set; }
		public string photo { get; set; }
    }
}
