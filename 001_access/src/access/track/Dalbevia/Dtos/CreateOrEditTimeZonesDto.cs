/*
 * Time zone input with a non-blank name, an integer number and an active flag; any integer passes
 * as number.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditTimeZonesDto : EntityDto<Guid?>
    {
    public bool active { get; set; }
    
    [Required]
    public string name { get; set; }
    
    [Required]
    public int number { get; set; }

    }
}
