/*
 * Carries a holiday keyed by a Guid Id. Day and month are required ints, while year and
 * holidayCity are nullable, so both can be left unset.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class HolidaysDto 
    : EntityDto<Guid>
    {
        public int day { get; set; }

        public int month { get; set; }

        public int? year { get; set; }

        public bool fixo { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public Guid? holidayCity { get; set; }
    }
}
