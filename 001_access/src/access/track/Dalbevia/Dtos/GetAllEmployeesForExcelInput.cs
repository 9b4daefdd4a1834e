/*
 * Gathers every employee filter for the export request: a free-text Filter, paired Max/Min bounds
 * for numeric columns, text filters for string and date-like columns, single int flags, and name
 * filters for the City, Country, Department, Nationality and Profile types. It has no base class,
 * so unlike the paged employee input it carries no skip count, page size or sort order. Every
 * field of the paged input appears here under the same name, and this class adds only the two
 * photo bounds.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllEmployeesForExcelInput 
    {
        public string Filter { get; set; }

        /// <summary>
        /// Nullable bounds let a caller give one side of a range and leave the other null, so 0
        /// remains a usable bound.
        /// </summary>
        public int? MaxnumberFilter { get; set; }
        public int? MinnumberFilter { get; set; }

        public string nameFilter { get; set; }

        public int? MaxgenderFilter { get; set; }
        public int? MingenderFilter { get; set; }

        /// <summary>
        /// Date-like values such as birth date, join date and identity date are plain strings here,
        /// so any text binds and this object does no date parsing or range checking.
        /// </summary>
        public string dateBirthFilter { get; set; }
        public string fiscalNumberFilter { get; set; }
        public string identityTicketFilter { get; set; }
        public string identityTicketDateFilter { get; set; }
        public string passportNumberFilter { get; set; }
        public string joinDateFilter { get; set; }
        public string addressFilter { get; set; }
        public string postalCodeFilter { get; set; }
        public string companyMobilePhoneFilter { get; set; }
        public string personalHousePhoneFilter { get; set; }
        public string personalMobilePhoneFilter { get; set; }
        public string personalEmailFilter { get; set; }
        public string companyPhoneFilter { get; set; }
        public string companyEmailFilter { get; set; }
        public string passwordFilter { get; set; }
        public string emergencyName1Filter { get; set; }
        public string emergencyPhone1Filter { get; set; }
        public string emergencyName2Filter { get; set; }
        public string emergencyPhone2Filter { get; set; }
        public string bloodTypeFilter { get; set; }

        /// <summary>
        /// Non-nullable int: if a request omits it, the value is 0, so an absent flag and an
        /// explicit 0 arrive the same.
        /// </summary>
        public int enableFilter { get; set; }

        public int oldEmployeeFilter { get; set; }

        public string notesFilter { get; set; }
        public string socialSecurityFilter { get; set; }
        public string workTypeFilter { get; set; }
        public string deviceNameFilter { get; set; }

        public int? MaxdevicePrivilegeFilter { get; set; }
        public int? MindevicePrivilegeFilter { get; set; }

        /// <summary>
        /// minWeekHours is text with no Max/Min pair, unlike the numeric hours-package bounds
        /// below, so it offers no numeric range.
        /// </summary>
        public string minWeekHoursFilter { get; set; }
        public string rhEmployeeNumberFilter { get; set; }
        public string initialsFilter { get; set; }
        public string activeDirNameFilter { get; set; }

        public int? MaximportedFilter { get; set; }
        public int? MinimportedFilter { get; set; }

        public int? MaxshowdataFilter { get; set; }
        public int? MinshowdataFilter { get; set; }

        /// <summary>
        /// quadroFilter, deletedFilter, hasAccessFilter, ignoreHolidaysFilter and
        /// ignoreExtraHoursFilter are also plain ints with no null state, so each defaults to 0
        /// when it is not sent.
        /// </summary>
        public int quadroFilter { get; set; }

        public int? MaxhoursPackageFilter { get; set; }
        public int? MinhoursPackageFilter { get; set; }

        public int? MaxmaritalStatusFilter { get; set; }
        public int? MinmaritalStatusFilter { get; set; }

        public int? MaxvigilantNumberFilter { get; set; }
        public int? MinvigilantNumberFilter { get; set; }

        public string nibFilter { get; set; }

        public int? MaxtypeID1Filter { get; set; }
        public int? MintypeID1Filter { get; set; }

        public int? MaxtypeID2Filter { get; set; }
        public int? MintypeID2Filter { get; set; }

        public string dependenceNumberFilter { get; set; }
        /// <summary>
        /// These flag-like columns are kept as int? Max/Min pairs rather than a single int like
        /// enableFilter, so leaving both bounds null differs from passing 0.
        /// </summary>
        public int? MaxremoveLunchHourFilter { get; set; }
        public int? MinremoveLunchHourFilter { get; set; }

        public int? MaxyearVacationDaysFilter { get; set; }
        public int? MinyearVacationDaysFilter { get; set; }

        public string desc_grupo_profissionalFilter { get; set; }

        public int deletedFilter { get; set; }

        public int hasAccessFilter { get; set; }

        /// <summary>
        /// priceFilter is a string, so price is available only as text here, with no numeric
        /// bounds.
        /// </summary>
        public string priceFilter { get; set; }

        public int? MaxdeficiencyFilter { get; set; }
        public int? MindeficiencyFilter { get; set; }

        public int? MaxremoveLunchHourWithoutMovimentsFilter { get; set; }
        public int? MinremoveLunchHourWithoutMovimentsFilter { get; set; }

        public string nib2Filter { get; set; }
        public string nib3Filter { get; set; }
        public string nib4Filter { get; set; }

        public int ignoreHolidaysFilter { get; set; }

        public string publicFunctionJoinDateFilter { get; set; }
        public string professionalSituationFilter { get; set; }
        public string numberProfessionalSituationFilter { get; set; }

        public int ignoreExtraHoursFilter { get; set; }

        public int? MaxtaskManagementDifferentValueFilter { get; set; }
        public int? MintaskManagementDifferentValueFilter { get; set; }

        public int? MaxtaskManagementIndexTypeFilter { get; set; }
        public int? MintaskManagementIndexTypeFilter { get; set; }

        /// <summary>
        /// These bounds are double? rather than int?, so the index-value range can have fractional
        /// ends, for example 0.5 to 2.75.
        /// </summary>
        public double? MaxtaskManagementIndexValueFilter { get; set; }
        public double? MintaskManagementIndexValueFilter { get; set; }

        public string paymentDateFilter { get; set; }

        public int? MaxtypeOfApprovalFilter { get; set; }
        public int? MintypeOfApprovalFilter { get; set; }

        public int? MaxlunchAllowedFilter { get; set; }
        public int? MinlunchAllowedFilter { get; set; }

        public int? MaxlunchEntryAllowedFilter { get; set; }
        public int? MinlunchEntryAllowedFilter { get; set; }

        public int? MaxdifferentPackageHoursConfigurationsFilter { get; set; }
        public int? MindifferentPackageHoursConfigurationsFilter { get; set; }

        public int? MaxdifferentParametersFilter { get; set; }
        public int? MindifferentParametersFilter { get; set; }

        public string auxiliarFilter { get; set; }
        public string deviceNumberFilter { get; set; }

        /// <summary>
        /// byte? restricts each photo bound to 0 to 255, or null. The paged employee input has no
        /// photo bounds.
        /// </summary>
        public byte? MaxphotoFilter { get; set; }
        public byte? MinphotoFilter { get; set; }


        /// <summary>
        /// Name filters for City, Country, Department, Nationality and Profile. Each is a single
        /// text value with no range.
        /// </summary>
        public string CitynameFilter { get; set; }

        public string CountrynameFilter { get; set; }

        public string DepartmentnameFilter { get; set; }

        public string NationalitynameFilter { get; set; }

        public string ProfilenameFilter { get; set; }

    }
}
