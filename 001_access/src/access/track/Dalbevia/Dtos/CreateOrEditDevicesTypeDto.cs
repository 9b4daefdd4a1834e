/*
 * Input for creating or editing a device type; name must be non-blank, and description may be null
 * or empty.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDevicesTypeDto : EntityDto<Guid?>
    {
    [Required]
    public string name { get; set; }
    
    public string description { get; set; }

    }
}
