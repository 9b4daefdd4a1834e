/*
 * Input fields for creating or editing an access zone, checked through DataAnnotations; the
 * nullable Guid Id is inherited from EntityDto.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditAccessZonesDto : EntityDto<Guid?>
    {
    /// <summary>
    /// Required turns away null, empty or whitespace-only codes, and StringLength then fails a
    /// 26-character code.
    /// </summary>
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
    
    public Nullable<int> maxCapacity { get; set; }

    }
}
