/*
 * Fields for creating or editing a door: release time, active flag, name, and optional Guid
 * references to a moviment type, door type, relays, reader and device.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDoorsDto : EntityDto<Guid?>
    {
    public Nullable<int> releaseTime { get; set; }
    
    [Required]
    public bool active { get; set; }
    
    /// <summary>
    /// doorName must be non-blank and at most 50 characters; a 51-character name fails validation.
    /// </summary>
    [Required]
    [StringLength(50, MinimumLength = 0)]
    public string doorName { get; set; }
    
    public Nullable<System.Guid> idDoorMovimentType { get; set; }
    
    public Nullable<System.Guid> idDoorType { get; set; }
    
    public Nullable<System.Guid> idRelay { get; set; }
    
    public Nullable<System.Guid> idReader { get; set; }
    
    public Nullable<System.Guid> idDevices { get; set; }
    
    public Nullable<System.Guid> idRelayDeny { get; set; }

    }
}
