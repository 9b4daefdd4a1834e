/*
 * Links an employee to a document type, keyed by a plain Id Guid created per new instance, with
 * both foreign ids Guid.Empty until set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos;
[TableName("EmployeesDocumentsType")]
public class EmployeeDocumentTypeDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public Guid IdDocumentsType { get; set; } = Guid.Empty;

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;

    public DateTime? UpdatedAt { get; set; }

    public DateTime? DeletedAt { get; set; }

}
