/*
 * Describes a scales service through several groups of fields. These include its parent and
 * department references, code and abbreviation, employee count limits, two time limits, a rules
 * text and a date range, along with client, contact, inspection and report details, hours per
 * working day and observations. The class holds values and defaults only, with no logic tying the
 * fields together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ScalesServices")]
    public class ScaleServiceDto
    {
        [Key]
        public Guid Id_ScalesServices { get; set; } = Guid.NewGuid();
        /// <summary>
        /// IdFather and IdDepartment start as fresh random ids rather than Guid.Empty, so each
        /// points to nothing until it is assigned.
        /// </summary>
        public Guid IdFather { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public int Unitary { get; set; } = 0;
        public string Description { get; set; } = string.Empty;
        public int MinEmpQuant { get; set; } = 0;
        public int MaxEmpQuant { get; set; } = 0;
        /// <summary>
        /// Both time limits default to 12 and NumberOfHoursPerWorkingDay to 8, while MinEmpQuant
        /// and MaxEmpQuant start at 0.
        /// </summary>
        public int SwitchTimeLimit { get; set; } = 12;
        public int PreferenceTimeLimit { get; set; } = 12;
        /// <summary>
        /// Code and XmlRules default to a single space and Abbreviation to an underscore, so a
        /// check for string.Empty sees them as filled.
        /// </summary>
        public string Code { get; set; } = " ";
        public string Abbreviation { get; set; } = "_";
        public string XmlRules { get; set; } = " ";
        public Guid IdDepartment { get; set; } = Guid.NewGuid();
        public string OtherText { get; set; } = string.Empty;
        /// <summary>
        /// The default range runs from 1900-01-01 to 1900-01-02, one day apart, so a new service
        /// has EndDate after StartDate.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Parse("1900-01-01");
        public DateTime EndDate { get; set; } = DateTime.Parse("1900-01-02");
        public string ClientName { get; set; } = string.Empty;
        public string ClientPhone { get; set; } = string.Empty;
        public string ClientMail { get; set; } = string.Empty;
        public int ServicePeriod { get; set; } = 0;
        public string ServType { get; set; } = string.Empty;
        public string FinanceData { get; set; } = string.Empty;
        public string ContactPerson { get; set; } = string.Empty;
        public string InspPeriod { get; set; } = string.Empty;
        public string ServiceLocal { get; set; } = string.Empty;
        public string ServiceResp { get; set; } = string.Empty;
        public string CharacterizationPhysicalSpace { get; set; } = string.Empty;
        public string DeliverReport { get; set; } = string.Empty;
        public string ReportFrequency { get; set; } = string.Empty;
        public int NumberOfHoursPerWorkingDay { get; set; } = 8;
        public string Observations { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
