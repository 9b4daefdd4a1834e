/*
 * Door type fields with an optional number, a typeName of up to 50 characters and a
 * typeDescription of up to 250. Null strings pass, so nothing here is mandatory.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDoorTypeDto : EntityDto<Guid?>
    {
    public Nullable<int> number { get; set; }
    
    [StringLength(50, MinimumLength = 0)]
    public string typeName { get; set; }
    
    [StringLength(250, MinimumLength = 0)]
    public string typeDescription { get; set; }

    }
}
