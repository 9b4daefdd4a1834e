/*
 * Bundles a visitor team-class record being created or edited with the display names of its
 * visitor and team class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportTeamClassesForEditOutput
    {
        public CreateOrEditVisitorsSportTeamClassesDto VisitorsSportTeamClasses { get; set; }

        public string Visitorsname { get; set; }

        public string SportTeamClassesname { get; set; }
    }
}
