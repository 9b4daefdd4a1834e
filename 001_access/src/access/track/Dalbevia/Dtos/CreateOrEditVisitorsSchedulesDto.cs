/*
 * Carries a date, start and end hours, a visitor number and an optional visitor Guid, all
 * nullable, for create-or-edit input.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsSchedulesDto : EntityDto<Guid?>
    {

        public DateTime? date { get; set; }


        public DateTime? initHour { get; set; }


        public DateTime? endHour { get; set; }


        public int? visitorNumber { get; set; }

        public Guid? VisitorsId { get; set; }

    }
}
