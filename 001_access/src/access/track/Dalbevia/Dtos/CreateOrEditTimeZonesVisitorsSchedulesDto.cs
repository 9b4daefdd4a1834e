/*
 * Carries optional start and end dates and nullable Guid references to a time zone, visitor and
 * device for create-or-edit input.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditTimeZonesVisitorsSchedulesDto : EntityDto<Guid?>
    {
        public DateTime? startDate { get; set; }

        public DateTime? endDate { get; set; }

        public Guid? TimeZonesId { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? DevicesId { get; set; }

    }
}
