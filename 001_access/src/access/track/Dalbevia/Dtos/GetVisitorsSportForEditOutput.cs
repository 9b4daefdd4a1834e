/*
 * Bundles a visitor sport record being created or edited with the visitor's display name.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportForEditOutput
    {
        public CreateOrEditVisitorsSportDto VisitorsSport { get; set; }

        public string Visitorsname { get; set; }
    }
}
