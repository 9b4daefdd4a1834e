/*
 * Sport team class input with a non-blank code of at most 25 characters, a non-blank name of at
 * most 50, and an enable flag.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditSportTeamClassesDto : EntityDto<Guid?>
    {
    [Required]
    [StringLength(25, MinimumLength = 0)]
    public string code { get; set; }
    
    [Required]
    [StringLength(50, MinimumLength = 0)]
    public string name { get; set; }
    
    [Required]
    public bool enable { get; set; }

    }
}
