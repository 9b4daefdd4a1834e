/*
 * Records an employee's contract from StartDate onward. EndDate is nullable, unlike the other date
 * spans in these records, so null rather than a minimum date means no end has been set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeeContract")]
public class EmployeeContractDto
{
    [Key]
    public Guid IdEmployeeContract { get; set; } = Guid.NewGuid();

    public Guid IdContract { get; set; } = Guid.Empty;

    public Guid IdEmployee { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? EndDate { get; set; }

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
