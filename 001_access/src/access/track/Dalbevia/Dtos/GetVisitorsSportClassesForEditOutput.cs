/*
 * Bundles a visitor class record being created or edited with the display names of its visitor and
 * class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSportClassesForEditOutput
    {
        public CreateOrEditVisitorsSportClassesDto VisitorsSportClasses { get; set; }

        public string Visitorsname { get; set; }

        public string SportClassesname { get; set; }
    }
}
