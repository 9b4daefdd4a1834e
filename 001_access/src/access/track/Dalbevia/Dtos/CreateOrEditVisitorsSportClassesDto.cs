/*
 * Carries create-or-edit input linking a visitor to a sport class, with required start and stop
 * times, an optional classes limit and nullable Guid links.
 */
using Abp.Application.Services.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsSportClassesDto : EntityDto<Guid?>
    {

        [Required]
        public DateTime start { get; set; }


        [Required]
        public DateTime stop { get; set; }


        public int? classesLimit { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? SportClassesId { get; set; }

    }
}
