/*
 * Relay input with an optional relayNumber, a relayName of up to 50 characters and a
 * relayDescription of up to 250; null strings pass, longer ones fail.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditRelayDto : EntityDto<Guid?>
    {
    public Nullable<int> relayNumber { get; set; }

    [StringLength(50, MinimumLength = 0)]
    public string relayName { get; set; }
    
    [StringLength(250, MinimumLength = 0)]
    public string relayDescription { get; set; }

    }
}
