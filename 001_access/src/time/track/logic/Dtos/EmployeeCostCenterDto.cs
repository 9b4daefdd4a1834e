/*
 * Links an employee to a cost center with no dates or percentage, keyed by a plain Id Guid created
 * per new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesCostCenter")]
public class EmployeeCostCenterDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdCostCenter { get; set; } = Guid.Empty;

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
