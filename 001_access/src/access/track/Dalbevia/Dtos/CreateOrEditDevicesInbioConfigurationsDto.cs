/*
 * Door-level configuration fields linked to a device through idDevices and integrationDevice.
 * Durations, intervals, modes and passwords are plain strings without validation attributes, so no
 * range or format is checked here.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditDevicesInbioConfigurationsDto : EntityDto<Guid?>
    {
    public string doorNumber { get; set; }
    
    public string doorName { get; set; }
    
    public string lockOpenDuration { get; set; }
    
    public string punchInterval { get; set; }
    
    public string sensorType { get; set; }
    
    public string statusDelay { get; set; }
    
    public string closeReverseLock { get; set; }
    
    public string verifyMode { get; set; }
    
    public string duressPassword { get; set; }
    
    public string emergencyPassword { get; set; }
    
    public Nullable<int> entryOrExit { get; set; }
    
    /// <summary>
    /// integrationDevice cannot be null, unlike idDevices, so an omitted value binds to a default
    /// Guid.
    /// </summary>
    public System.Guid integrationDevice { get; set; }
    
    public Nullable<System.Guid> idDevices { get; set; }

    }
}
