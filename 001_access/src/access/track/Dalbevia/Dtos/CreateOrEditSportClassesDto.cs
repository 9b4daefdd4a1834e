/*
 * Sport class input with a required code and name capped at 25 and 50 characters, an enable flag,
 * start and stop times, a daysWeek string and an optional maxUsers.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditSportClassesDto : EntityDto<Guid?>
    {
    [Required]
    [StringLength(25, MinimumLength = 0)]
    public string code { get; set; }

    [Required]
    [StringLength(50, MinimumLength = 0)]
    public string name { get; set; }

    [StringLength(250, MinimumLength = 0)]
    public string description { get; set; }

    [Required]
    public bool enable { get; set; }

    /// <summary>
    /// Nothing here checks that stop comes after start, or what format daysWeek uses.
    /// </summary>
    [Required]
    public System.DateTime start { get; set; }

    [Required]
    public System.DateTime stop { get; set; }

    [StringLength(250, MinimumLength = 0)]
    public string daysWeek { get; set; }

    public Nullable<int> maxUsers { get; set; }

    }
}
