/*
 * Links a time zone to a set of eight nullable Guid slots, sun through sat plus hol. Any slot may
 * be null, meaning nothing is assigned to it.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class TimeZonesSchedulesDto 
    : EntityDto<Guid>
    {
        public Guid? TimeZonesId { get; set; }

        public Guid? sun { get; set; }

        public Guid? mon { get; set; }

        public Guid? tue { get; set; }

        public Guid? wed { get; set; }

        public Guid? thu { get; set; }

        public Guid? fri { get; set; }

        public Guid? sat { get; set; }

        public Guid? hol { get; set; }
    }
}
