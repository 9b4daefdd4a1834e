/*
 * Pairs a visitor time-zone schedule with the display names of its visitor, time zone, department
 * and device, plus the visitor number held as a string.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsSchedulesDto
    {
        public TimeZonesVisitorsSchedulesDto TimeZonesVisitorsSchedules { get; set; }

        public string Visitorsnumber { get; set; }

        public string TimeZonesname { get; set; }

        public string Visitorsname { get; set; }

        public string Departmentname { get; set; }

        public string Devicesname { get; set; }
    }
}
