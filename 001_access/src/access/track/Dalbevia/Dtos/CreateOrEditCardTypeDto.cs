/*
 * Card type input with a nullable integer enume and a description capped at 25 characters, where a
 * null description still passes StringLength.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditCardTypeDto : EntityDto<Guid?>
    {
    public Nullable<int> enume { get; set; }
    
    [StringLength(25, MinimumLength = 0)]
    public string description { get; set; }

    }
}
