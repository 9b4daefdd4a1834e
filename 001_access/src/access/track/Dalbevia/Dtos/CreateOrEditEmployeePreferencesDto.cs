/*
 * Year and month for an employee preference, with an optional ProcessStateTypesId; no range
 * attribute applies, so month 13 or year 0 still passes validation.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditEmployeePreferencesDto : EntityDto<Guid?>
    {
    [Required]
    public int year { get; set; }
    
    [Required]
    public int month { get; set; }
    
    public Nullable<System.Guid> ProcessStateTypesId { get; set; }

    }
}
