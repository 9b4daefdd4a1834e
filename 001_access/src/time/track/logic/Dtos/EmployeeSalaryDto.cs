/*
 * Records a salary value of a given salary type for an employee on a date, with an optional
 * document stored as a file name plus its raw bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesSalary")]
    public class EmployeeSalaryDto
    {
        [Key]
        public System.Guid IdEmployeesSalary { get; set; } = Guid.NewGuid();
        public System.Guid IdSalaryType { get; set; } = System.Guid.Empty;
        public System.Guid IdEmployees { get; set; } = System.Guid.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Stored as float, so amounts are subject to binary floating-point rounding.
        /// </summary>
        public float Value { get; set; } = 0;
        public string DocumentName { get; set; } = "";
        /// <summary>
        /// Defaults to an empty array, never null, so a length check is enough when no document is
        /// attached.
        /// </summary>
        public byte[] DocumentBytes { get; set; } = new byte[0];
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
