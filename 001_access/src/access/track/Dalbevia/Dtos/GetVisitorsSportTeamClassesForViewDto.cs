/*
 * Bundles a visitor team-class record for display with the display names of its visitor and team
 * class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportTeamClassesForViewDto
    {
        public VisitorsSportTeamClassesDto VisitorsSportTeamClasses { get; set; }

        public string Visitorsname { get; set; }

        public string SportTeamClassesname { get; set; }
    }
}
