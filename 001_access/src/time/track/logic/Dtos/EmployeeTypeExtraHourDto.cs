/*
 * Holds an employee-specific extra-hour type entry with its own code, description, decimal factor
 * and hour count, linked to both the employee and the general extra-hour type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesTypeExtraHours")]
    public class EmployeeTypeExtraHourDto
    {
        [Key]
        public System.Guid IdEmployeesTypeExtraHours { get; set; } = Guid.NewGuid();
        public System.Guid IdTypeExtraHours { get; set; } = System.Guid.Empty;
        public System.Guid IdEmployees { get; set; } = System.Guid.Empty;
        public string Code { get; set; } = "";
        public string Description { get; set; } = "";
        /// <summary>
        /// Starts at 0.0m; using decimal keeps the factor free of binary rounding.
        /// </summary>
        public decimal Factor { get; set; } = 0.0m;
        public int NumberHours { get; set; } = 0;
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
        /// <summary>
        /// IsNew is kept only in memory, is left out of the mapped columns by NotMapped, and
        /// defaults to false.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; } = false;
    }
}
