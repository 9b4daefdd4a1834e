/*
 * Assigns an employee to a task-management item as a join row keyed by its own Guid. Both foreign
 * ids start as Guid.Empty, and CreatedAt starts as local time at construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{

    [TableName("EmployeesTaskManagement")]
    public class EmployeeTaskManagementDto
    {
        [Key]
        public System.Guid IdEmployeesTaskManagement { get; set; } = Guid.NewGuid();
        public System.Guid IdTaskManagement { get; set; } = System.Guid.Empty;
        public System.Guid IdEmployees { get; set; } = System.Guid.Empty;
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
