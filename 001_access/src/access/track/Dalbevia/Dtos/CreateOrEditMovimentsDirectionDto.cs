/*
 * Name and description of a moviment direction, limited to 50 and 150 characters; both are
 * optional because StringLength lets null through.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class CreateOrEditMovimentsDirectionDto : EntityDto<Guid?>
    {
    
         [StringLength(50, MinimumLength = 0)]
         public string nameMovimentsDirection { get; set; }
         
         [StringLength(150, MinimumLength = 0)]
         public string descriptionMovimentsDirection { get; set; }
 
    }
}
