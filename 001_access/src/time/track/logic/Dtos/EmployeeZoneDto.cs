/*
 * Assigns an employee to a zone as a join row with its own Guid key. Both foreign ids start as
 * Guid.Empty, and CreatedAt starts as local time at construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesZones")]
    public class EmployeeZoneDto
    {
        [Key]
        public System.Guid IdEmployeesZones { get; set; } = Guid.NewGuid();
        public System.Guid IdZones { get; set; } = Guid.Empty;
        public System.Guid IdEmployees { get; set; } = Guid.Empty;
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
