/*
 * Carries a time zone keyed by a Guid Id, with an active flag, a name and a required int number.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class TimeZonesDto 
    : EntityDto<Guid>
    {
        public bool active { get; set; }

        public string name { get; set; }

        public int number { get; set; }

    }
}
