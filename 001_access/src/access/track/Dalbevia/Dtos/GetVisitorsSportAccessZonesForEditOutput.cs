/*
 * Bundles a visitor access-zone record being created or edited with the display names of its
 * visitor and access zone.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportAccessZonesForEditOutput
    {
        public CreateOrEditVisitorsSportAccessZonesDto VisitorsSportAccessZones { get; set; }

        public string Visitorsname { get; set; }

        public string AccessZonesname { get; set; }
    }
}
