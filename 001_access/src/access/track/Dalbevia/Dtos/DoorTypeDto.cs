/*
 * Carries a Guid-keyed door type with an optional number, name and description.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DoorTypeDto : EntityDto<Guid>
    {
        public int? number { get; set; }

        public string typeName { get; set; }

        public string typeDescription { get; set; }

    }
}
