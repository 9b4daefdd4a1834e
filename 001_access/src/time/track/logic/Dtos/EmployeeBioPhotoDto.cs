/*
 * Holds one link between an employee and a bio photo, keyed by a Guid created per new instance,
 * with nullable audit timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesBioPhoto")]
public class EmployeeBioPhotoDto
{
    [Key]
    public Guid IdEmployeesBioPhoto { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public Guid IdBioPhoto { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
