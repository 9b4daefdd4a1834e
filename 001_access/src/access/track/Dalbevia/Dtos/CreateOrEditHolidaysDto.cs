/*
 * Holiday input with required day, month and name, an optional year, the fixo flag and an optional
 * holidayCity Guid; no check confirms that the day exists in the month.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditHolidaysDto : EntityDto<Guid?>
    {
    [Required]
    public int day { get; set; }
    
    [Required]
    public int month { get; set; }
    
    public Nullable<int> year { get; set; }
    
    [Required]
    public bool fixo { get; set; }
    
    [Required]
    public string name { get; set; }
    
    public string description { get; set; }
    
    public Nullable<System.Guid> holidayCity { get; set; }

    }
}
