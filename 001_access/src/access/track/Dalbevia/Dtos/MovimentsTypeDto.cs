/*
 * Carries a movement type keyed by a Guid Id, with a name and a description.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class MovimentsTypeDto 
    : EntityDto<Guid>
    {
        public string name { get; set; }

        public string description { get; set; }
    }
}
