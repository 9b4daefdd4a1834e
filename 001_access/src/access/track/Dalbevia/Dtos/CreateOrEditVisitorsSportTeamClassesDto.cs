/*
 * Carries create-or-edit input linking a visitor to a sport team class, with required start and
 * stop times and nullable Guid links.
 */
using Abp.Application.Services.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsSportTeamClassesDto : EntityDto<Guid?>
    {

        [Required]
        public DateTime start { get; set; }


        [Required]
        public DateTime stop { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? SportTeamClassesId { get; set; }

    }
}
