/*
 * Assigns an employee to a scale service for a date range, with an integer percentage that starts
 * at 100.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesScalesServices")]
    public class EmployeeScaleServiceDto
    {
        [Key]
        public System.Guid IdEmployeesScalesServices { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both ids default to new random Guids instead of Guid.Empty and must be assigned before
        /// use.
        /// </summary>
        public System.Guid IdEmployees { get; set; } = Guid.NewGuid();
        public System.Guid Id_ScalesServices { get; set; } = Guid.NewGuid();
        public int Percentage { get; set; } = 100;
        /// <summary>
        /// Start and end are parsed from fixed strings each time an instance is built, so a new
        /// assignment covers a wide span until it is narrowed.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Parse("2000-01-01");
        public DateTime EndDate { get; set; } = DateTime.Parse("2100-01-01");
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
