/*
 * Name and description of a door moviment type, capped at 50 and 150 characters; both may be null
 * because StringLength accepts null.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDoorMovimentTypeDto : EntityDto<Guid?>
    {
    [StringLength(50, MinimumLength = 0)]
    public string nameDoorMovimentType { get; set; }
    
    [StringLength(150, MinimumLength = 0)]
    public string descriptionDoorMovimentType { get; set; }

    }
}
