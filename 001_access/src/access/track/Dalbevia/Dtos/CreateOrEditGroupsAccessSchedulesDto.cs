/*
 * Assigns an access schedule and a time zone to a group for a single day. The day is held twice,
 * in date and in the day, month and year integers, and no attribute keeps the two consistent.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditGroupsAccessSchedulesDto : EntityDto<Guid?>
    {
    [Required]
    public System.DateTime date { get; set; }
    
    [Required]
    public int day { get; set; }
    
    [Required]
    public int month { get; set; }
    
    [Required]
    public int year { get; set; }
    
    [Required]
    public bool enable { get; set; }
    
    public Nullable<System.Guid> GroupsId { get; set; }
    
    public Nullable<System.Guid> AccessSchedulesId { get; set; }
    
    public Nullable<System.Guid> TimeZonesId { get; set; }

    }
}
