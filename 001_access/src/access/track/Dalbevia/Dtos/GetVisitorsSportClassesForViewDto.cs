/*
 * Bundles a visitor class record for display with the display names of its visitor and class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportClassesForViewDto
    {
        public VisitorsSportClassesDto VisitorsSportClasses { get; set; }

        public string Visitorsname { get; set; }

        public string SportClassesname { get; set; }
    }
}
