/*
 * Bundles a visitor access-zone record for display with the display names of its visitor and
 * access zone.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportAccessZonesForViewDto
    {
        public VisitorsSportAccessZonesDto VisitorsSportAccessZones { get; set; }

        public string Visitorsname { get; set; }

        public string AccessZonesname { get; set; }
    }
}
