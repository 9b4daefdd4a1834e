/*
 * Lists a visitor's number, name and department name as three plain strings, with no schedule
 * data.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsWithoutSchedulesDto
    {
        public string Visitorsnumber { get; set; }

        public string Visitorsname { get; set; }

        public string Departmentname { get; set; }
    }
}
