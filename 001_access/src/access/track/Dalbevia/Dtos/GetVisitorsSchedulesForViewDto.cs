/*
 * Bundles a visitor schedule for display with the visitor's display name.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSchedulesForViewDto
    {
        public VisitorsSchedulesDto VisitorsSchedules { get; set; }

        public string Visitorsname { get; set; }
    }
}
