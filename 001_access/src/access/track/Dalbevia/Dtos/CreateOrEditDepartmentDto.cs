/*
 * Fields for creating or editing a department; only name is validated as required, and IdFather is
 * an optional nullable Guid that may stay null.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDepartmentDto : EntityDto<Guid?>
    {
    [Required]
    public string name { get; set; }
    
    public string description { get; set; }
    
    public string code { get; set; }
    
    public string css { get; set; }
    
    public Nullable<System.Guid> IdFather { get; set; }

    }
}
