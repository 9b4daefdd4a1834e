/*
 * Carries an employee's full record for create or edit requests: identity and contact data,
 * emergency contacts, socialSecurity and nib values, work and device settings, lunch and
 * task-management options, and optional Guid references to city, country, department, nationality
 * and profile. Values such as dateBirth, joinDate and paymentDate arrive as strings, so no date
 * format is checked at this layer.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditEmployeesDto : EntityDto<Guid?>
    {
    /// <summary>
    /// number is the only identifying field marked Required; name has no attribute, so a request
    /// can omit it and still pass validation.
    /// </summary>
    [Required]
    public int number { get; set; }

    public string name { get; set; }

    /// <summary>
    /// gender, maritalStatus, typeID1 and typeID2 are plain ints without range attributes, so any
    /// integer, negatives included, passes.
    /// </summary>
    [Required]
    public int gender { get; set; }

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

    /// <summary>
    /// password is a plain string with no length or format rule here.
    /// </summary>
    public string password { get; set; }

    public string emergencyName1 { get; set; }

    public string emergencyPhone1 { get; set; }

    public string emergencyName2 { get; set; }

    public string emergencyPhone2 { get; set; }

    public string bloodType { get; set; }

    /// <summary>
    /// Required on these bool and int fields cannot fail, because an omitted value takes its
    /// default, false or 0, and that default passes.
    /// </summary>
    [Required]
    public bool enable { get; set; }

    [Required]
    public bool oldEmployee { get; set; }

    public string notes { get; set; }

    public string socialSecurity { get; set; }

    public string workType { get; set; }

    public string deviceName { get; set; }

    [Required]
    public int devicePrivilege { get; set; }

    public string minWeekHours { get; set; }

    public string rhEmployeeNumber { get; set; }

    public string initials { get; set; }

    public string activeDirName { get; set; }

    /// <summary>
    /// Nullable ints such as imported, showdata and removeLunchHour let a request leave a value
    /// unset as null, which is distinct from 0.
    /// </summary>
    public Nullable<int> imported { get; set; }

    public Nullable<int> showdata { get; set; }

    [Required]
    public bool quadro { get; set; }

    [Required]
    public int hoursPackage { get; set; }

    [Required]
    public int maritalStatus { get; set; }

    [Required]
    public int vigilantNumber { get; set; }

    public string nib { get; set; }

    [Required]
    public int typeID1 { get; set; }

    [Required]
    public int typeID2 { get; set; }

    public string dependenceNumber { get; set; }

    public Nullable<int> removeLunchHour { get; set; }

    [Required]
    public int yearVacationDays { get; set; }

    public string desc_grupo_profissional { get; set; }

    [Required]
    public bool deleted { get; set; }

    [Required]
    public bool hasAccess { get; set; }

    /// <summary>
    /// price is carried as a string, so no numeric check is applied.
    /// </summary>
    public string price { get; set; }

    public Nullable<int> deficiency { get; set; }

    public Nullable<int> removeLunchHourWithoutMoviments { get; set; }

    public string nib2 { get; set; }

    public string nib3 { get; set; }

    public string nib4 { get; set; }

    [Required]
    public bool ignoreHolidays { get; set; }

    public string publicFunctionJoinDate { get; set; }

    public string professionalSituation { get; set; }

    public string numberProfessionalSituation { get; set; }

    [Required]
    public bool ignoreExtraHours { get; set; }

    public Nullable<int> taskManagementDifferentValue { get; set; }

    public Nullable<int> taskManagementIndexType { get; set; }

    /// <summary>
    /// taskManagementIndexValue is the only floating-point field of this type.
    /// </summary>
    public Nullable<double> taskManagementIndexValue { get; set; }

    public string paymentDate { get; set; }

    public Nullable<int> typeOfApproval { get; set; }

    public Nullable<int> lunchAllowed { get; set; }

    public Nullable<int> lunchEntryAllowed { get; set; }

    public Nullable<int> differentPackageHoursConfigurations { get; set; }

    public Nullable<int> differentParameters { get; set; }

    public string auxiliar { get; set; }

    public string deviceNumber { get; set; }

    public string photo { get; set; }

    /// <summary>
    /// All five Guid references are nullable, so each link is optional at this layer.
    /// </summary>
    public Nullable<System.Guid> CityId { get; set; }

    public Nullable<System.Guid> CountryId { get; set; }

    public Nullable<System.Guid> DepartmentId { get; set; }

    public Nullable<System.Guid> NationalityId { get; set; }

    public Nullable<System.Guid> ProfileId { get; set; }
    }
}
