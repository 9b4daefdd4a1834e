/*
 * Assigns a career function to an employee for a StartDate to EndDate span. Both dates default to
 * SharedUtils.GetMinimunDate(), so an end date that was never set looks the same as an unset start
 * date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeeCareerFunction")]
public class EmployeeCareerFunctionDto
{
    [Key]
    public Guid IdEmployeeCareerFunction { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;

    public Guid IdCareerFunction { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
