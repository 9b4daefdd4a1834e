/*
 * Group fields for create or edit requests: name and code must be non-blank, while bases,
 * description and the nullable ints daillyEntries and weekEntries are optional.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditGroupsDto : EntityDto<Guid?>
    {
    [Required]
    public string name { get; set; }
    
    [Required]
    public string code { get; set; }
    
    public string bases { get; set; }
    
    public string description { get; set; }
    
    public bool enable { get; set; }
    
    public Nullable<int> daillyEntries { get; set; }
    
    public Nullable<int> weekEntries { get; set; }

    }
}
