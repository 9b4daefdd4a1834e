/*
 * Carries one employee's personal, contact, device and payroll-related details as a flat set of
 * public properties, plus nested department, city, country, nationality and profile DTOs. It holds
 * no logic: each value is whatever the code that builds it assigns. Reference-typed properties
 * stay null until they are set.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
	public class EmployeesListDto 
	{
		/// <summary>
		/// Declared by hand as a lowercase id because the class derives from no base DTO, so it
		/// inherits no Id.
		/// </summary>
		public Guid id { get; set; }

		public int number { get; set; }


		public string name { get; set; }


		public int gender { get; set; }


		/// <summary>
		/// Dates in this class, such as this one, are kept as strings, so this type does no parsing
		/// or format check on them.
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


		/// <summary>
		/// Raw image bytes, null when no photo was assigned; the property stores the array
		/// reference it is given.
		/// </summary>
		public byte[] photo { get; set; }


		public string emergencyName1 { get; set; }


		public string emergencyPhone1 { get; set; }


		public string emergencyName2 { get; set; }


		public string emergencyPhone2 { get; set; }


		public string bloodType { get; set; }

		/// <summary>
		/// Plain bool flags like this one are false when unassigned.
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
		/// Nullable ints such as this one can hold null for "not set", unlike the plain int fields,
		/// which fall back to 0.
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


		public double? taskManagementIndexValue { get; set; }


		public string paymentDate { get; set; }


		public int? typeOfApproval { get; set; }


		public int? lunchAllowed { get; set; }


		public int? lunchEntryAllowed { get; set; }


		public int? differentPackageHoursConfigurations { get; set; }


		public int? differentParameters { get; set; }


		public string auxiliar { get; set; }


		public string deviceNumber { get; set; }

		

		/// <summary>
		/// The nested DTOs below are null by default, so code reading them must check for null
		/// before touching their members.
		/// </summary>
		public DepartmentDto DepartmentFk { get; set; }

		public CityDto CityFk { get; set; }

		public CountryDto CountryFk { get; set; }

		public NationalityDto NationalityFk { get; set; }

		public ProfileDto ProfileFk { get; set; }

	}
}
