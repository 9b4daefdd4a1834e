/*
 * Input for creating or editing a nationality; Required rejects a null, empty or blank name.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditNationalityDto : EntityDto<Guid?>
    {
    [Required]
    public string name { get; set; }

    }
}
