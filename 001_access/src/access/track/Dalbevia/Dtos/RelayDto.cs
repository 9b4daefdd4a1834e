/*
 * Carries a relay keyed by a Guid Id, with an optional number, a name and a description.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class RelayDto : EntityDto<Guid>
    {
        public int? relayNumber { get; set; }

        public string relayName { get; set; }

        public string relayDescription { get; set; }
    }
}
