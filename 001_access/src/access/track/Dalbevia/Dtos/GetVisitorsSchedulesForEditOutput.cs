/*
 * Bundles a visitor schedule being created or edited with the visitor's display name.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSchedulesForEditOutput
    {
        public CreateOrEditVisitorsSchedulesDto VisitorsSchedules { get; set; }

        public string Visitorsname { get; set; }
    }
}
