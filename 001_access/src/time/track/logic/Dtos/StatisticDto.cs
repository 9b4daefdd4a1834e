/*
 * Maps one Statistics row: a Date, which starts at SharedUtils.GetMinimunDate(), plus ten string
 * columns. There is one column for each employee category (in, late, late out, on break, fault,
 * vacation, absences, extra hours, others) and one for connected devices.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("Statistics")]
    public class StatisticDto
    {
        [Key]
        public Guid IdStatistics { get; set; } = Guid.NewGuid();
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Every category is stored as a string, not a number, and starts as string.Empty. This
        /// class keeps whatever a caller assigns without parsing or checking it.
        /// </summary>
        public string EmployeesIn { get; set; } = string.Empty;
        public string EmployeesLate { get; set; } = string.Empty;
        public string EmployeesLateOut { get; set; } = string.Empty;
        public string EmployeesOnBreak { get; set; } = string.Empty;
        public string EmployeesFault { get; set; } = string.Empty;
        public string EmployeesVacation { get; set; } = string.Empty;
        public string EmployeesAbsences { get; set; } = string.Empty;
        public string EmployeesExtraHours { get; set; } = string.Empty;
        public string ConnectedDevices { get; set; } = string.Empty;
        public string EmployeesOthers { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
