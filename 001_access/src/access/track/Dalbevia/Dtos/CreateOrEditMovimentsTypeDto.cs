/*
 * Name and description of a moviment type, both optional strings with no length or presence rule.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditMovimentsTypeDto : EntityDto<Guid?>
    {
    public string name { get; set; }
    
    public string description { get; set; }

    }
}
