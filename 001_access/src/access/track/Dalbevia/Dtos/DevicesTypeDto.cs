/*
 * Holds a Guid-keyed device type name and description for transfer.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DevicesTypeDto : EntityDto<Guid>
    {
        public string name { get; set; }

        public string description { get; set; }

    }
}
