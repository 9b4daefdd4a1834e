/*
 * Bundles a visitor sport record for display with the visitor's display name.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportForViewDto
    {
        public VisitorsSportDto VisitorsSport { get; set; }

        public string Visitorsname { get; set; }
    }
}
