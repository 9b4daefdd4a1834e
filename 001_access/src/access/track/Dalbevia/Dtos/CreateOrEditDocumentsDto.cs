/*
 * Holds a document's metadata and its raw content in documentBytes, with an optional expiration
 * date and an optional EmployeesId; no field carries a validation attribute.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDocumentsDto : EntityDto<Guid?>
    {
    public string name { get; set; }
    
    public string description { get; set; }
    
    public string path { get; set; }
    
    public byte[] documentBytes { get; set; }
    
    public System.DateTime? expirationDate { get; set; }
    
    public System.Guid? EmployeesId { get; set; }

    }
}
