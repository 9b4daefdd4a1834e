/*
 * Allocates a whole-number Percentage of an employee, such as 25 or 100, to a cost center within a
 * date span. ManualChange and Approved both start false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesCostCenterAllocation")]
public class EmployeeCostCenterAllocationDto
{
    /// <summary>
    /// The key is plain Id rather than the Id-plus-table-name pattern most other records here
    /// follow.
    /// </summary>
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdCostCenter { get; set; } = Guid.Empty;

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int Percentage { get; set; } = 0;

    public bool ManualChange { get; set; } = false;

    public bool Approved { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
