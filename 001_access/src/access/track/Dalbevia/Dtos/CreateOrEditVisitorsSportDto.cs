/*
 * Carries create-or-edit input for a visitor's daily and weekly entry counts and an optional date
 * range.
 */
using Abp.Application.Services.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsSportDto : EntityDto<Guid?>
    {

        /// <summary>
        /// An int always has a value, so an omitted count binds as 0 and passes Required.
        /// </summary>
        [Required]
        public int daillyEntries { get; set; }


        [Required]
        public int weekEntries { get; set; }


        public DateTime? startDate { get; set; }


        public DateTime? endDate { get; set; }

        public Guid? VisitorsId { get; set; }

    }
}
