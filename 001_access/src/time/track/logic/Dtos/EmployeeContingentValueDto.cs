/*
 * Holds contingent balances for one employee over a date span, with balance and used amounts in
 * both days and hours as floats. Besides IdEmployeesContingent it also repeats IdEmployees and
 * IdContingent, so whoever fills the record must keep all three consistent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesContingentValues")]
public class EmployeeContingentValueDto
{
    [Key]
    public Guid IdEmployeesContingentValues { get; set; } = Guid.NewGuid();

    public Guid IdEmployeesContingent { get; set; } = Guid.Empty;

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public Guid IdContingent { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public float BalanceDays { get; set; } = 0;

    public float BalanceHours { get; set; } = 0;

    public float UsedDays { get; set; } = 0;

    public float UsedHours { get; set; } = 0;

    /// <summary>
    /// Manual is an int flag that starts at 0, whereas other records here use bool for their flags.
    /// </summary>
    public int Manual { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
