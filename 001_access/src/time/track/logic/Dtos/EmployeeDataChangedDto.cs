/*
 * Records one changed employee field: its Name, OldValue and new Value, all empty strings by
 * default. New instances start as Approved and carry a fixed IdUsers Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesDataChanged")]
public class EmployeeDataChangedDto
{
    [Key]
    public Guid IdEmployeesDataChanged { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public string Name { get; set; } = "";

    public string OldValue { get; set; } = "";

    public string Value { get; set; } = "";

    public bool Approved { get; set; } = true;

    /// <summary>
    /// Every instance that does not set IdUsers gets this same constant Guid, so the acting user is
    /// recorded only when a caller overwrites it.
    /// </summary>
    public Guid IdUsers { get; set; } = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fb");

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
