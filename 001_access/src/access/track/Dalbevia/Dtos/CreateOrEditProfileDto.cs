/*
 * Profile input in which name and worktype must be non-blank; description and code are optional,
 * and the two bool flags default to false when omitted.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditProfileDto : EntityDto<Guid?>
    {
    [Required]
    public string name { get; set; }
    
    public string description { get; set; }
    
    [Required]
    public string worktype { get; set; }
    
    public string code { get; set; }
    
    public bool availableToAllDepartments { get; set; }
    
    public bool enabled { get; set; }
    
    }
}
