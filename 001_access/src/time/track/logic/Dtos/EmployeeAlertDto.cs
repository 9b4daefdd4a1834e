/*
 * Holds one link between an employee and an alert. Each new instance gets its own Guid key, both
 * foreign ids stay Guid.Empty until set, and LastProcess starts at SharedUtils.GetMinimunDate().
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesAlerts")]
public class EmployeeAlertDto
{
    /// <summary>
    /// Key marks this as the primary key, and Guid.NewGuid() gives every constructed instance a
    /// distinct value.
    /// </summary>
    [Key]
    public Guid IdEmployeesAlerts { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public Guid IdAlerts { get; set; } = Guid.Empty;

    public DateTime LastProcess { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
