/*
 * Links one visitor to one group by id; either Guid may be null.
 */
using Abp.Application.Services.Dto;
using System;
using access.track.Dalbevia.Dtos;

namespace access.track.Dalbevia.Dtos
{
    public class GroupsVisitorsDto 
    : EntityDto<Guid>
    {
        public Guid? VisitorsId { get; set; }

        public Guid? GroupsId { get; set; }
    }
}
