/*
 * Ties an employee to a contingent over a date span, with the numeric settings CalcValues,
 * FixedValue, Period and DaysOrHours, all zero by default. EmployeeContingentValueDto has an
 * IdEmployeesContingent field that matches this record's key name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesContingent")]
public class EmployeeContingentDto
{
    [Key]
    public Guid IdEmployeesContingent { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public Guid IdContingent { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int CalcValues { get; set; } = 0;

    /// <summary>
    /// FixedValue is a float, so fractional amounts are kept at single precision.
    /// </summary>
    public float FixedValue { get; set; } = 0;

    public int Period { get; set; } = 0;

    public int DaysOrHours { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
