/*
 * Enrols a visitor in a class between start and stop, both required DateTimes. It also has an
 * optional classesLimit and optional visitor and class links.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorsSportClassesDto 
    : EntityDto<Guid>
    {
        public DateTime start { get; set; }

        public DateTime stop { get; set; }

        public int? classesLimit { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? SportClassesId { get; set; }
    }
}
