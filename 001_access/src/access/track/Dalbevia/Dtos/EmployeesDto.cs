/*
 * Carries a Guid-keyed employee with identity, contact, emergency, payroll, scheduling and device
 * fields, plus nullable Guid links to city, country, department, nationality and profile, with no
 * validation attributes.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class EmployeesDto : EntityDto<Guid>
    {

        /// <summary>
        /// Non-nullable int, so an omitted number binds as 0; gender, devicePrivilege, hoursPackage
        /// and maritalStatus behave the same.
        /// </summary>
        public int number { get; set; }


        public string name { get; set; }


        public int gender { get; set; }

        /// <summary>
        /// Dates such as dateBirth, joinDate, identityTicketDate, publicFunctionJoinDate and
        /// paymentDate are held as strings, so no parsing or range check happens here.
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

        public bool enable { get; set; }

        public bool oldEmployee { get; set; }


        public string notes { get; set; }


        public string socialSecurity { get; set; }


        public string workType { get; set; }


        public string deviceName { get; set; }


        public int devicePrivilege { get; set; }

        /// <summary>
        /// Held as text, so any hour format passes through unchecked.
        /// </summary>
        public string minWeekHours { get; set; }


        public string rhEmployeeNumber { get; set; }


        public string initials { get; set; }


        public string activeDirName { get; set; }

        /// <summary>
        /// Nullable int, so null is distinct from 0; the same split applies to showdata and the
        /// other int? settings below.
        /// </summary>
        public int? imported { get; set; }

        public int? showdata { get; set; }

        public bool quadro { get; set; }

        public int hoursPackage { get; set; }

        public int maritalStatus { get; set; }

        public int vigilantNumber { get; set; }


        /// <summary>
        /// nib through nib4 are four separate text slots with no rule linking them.
        /// </summary>
        public string nib { get; set; }

        public int typeID1 { get; set; }

        public int typeID2 { get; set; }


        public string dependenceNumber { get; set; }

        public int? removeLunchHour { get; set; }

        public int yearVacationDays { get; set; }


        public string desc_grupo_profissional { get; set; }


        /// <summary>
        /// deleted and hasAccess are independent flags; an omitted value binds as false.
        /// </summary>
        public bool deleted { get; set; }

        public bool hasAccess { get; set; }


        /// <summary>
        /// price is text, so no numeric format or range is enforced.
        /// </summary>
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
        /// Nullable double, the only floating-point value in this type.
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


        /// <summary>
        /// photo is a string, unlike the byte arrays that carry document and picture content in
        /// other DTOs.
        /// </summary>
        public string photo { get; set; }

        /// <summary>
        /// These lookup links are nullable, so an employee may have no city, country, department,
        /// nationality or profile set.
        /// </summary>
        public Guid? CityId { get; set; }

        public Guid? CountryId { get; set; }

        public Guid? DepartmentId { get; set; }

        public Guid? NationalityId { get; set; }

        public Guid? ProfileId { get; set; }

    }
}
