/*
 * Carries one visitor schedule entry keyed by a Guid Id. Its date, start and end hours, visitor
 * number and visitor link are all nullable, so any may be unset.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorsSchedulesDto 
    : EntityDto<Guid>
    {
        public DateTime? date { get; set; }

        public DateTime? initHour { get; set; }

        public DateTime? endHour { get; set; }

        public int? visitorNumber { get; set; }

        public Guid? VisitorsId { get; set; }
    }
}
