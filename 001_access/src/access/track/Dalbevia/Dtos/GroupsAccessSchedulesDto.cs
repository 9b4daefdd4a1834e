/*
 * Links a group to an access schedule and a time zone for one date, with an enable flag. The date
 * is stored both as a DateTime and as separate day, month and year ints, and nothing here keeps
 * these in step.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GroupsAccessSchedulesDto : EntityDto<Guid>
    {
        public DateTime date { get; set; }

        public int day { get; set; }

        public int month { get; set; }

        public int year { get; set; }

        public bool enable { get; set; }

        public Guid? GroupsId { get; set; }

        public Guid? AccessSchedulesId { get; set; }

        public Guid? TimeZonesId { get; set; }
    }
}
