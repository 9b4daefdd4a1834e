/*
 * Carries create-or-edit input linking a visitor to an access zone over a required date range,
 * with optional entry and class limits.
 */
using Abp.Application.Services.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsSportAccessZonesDto : EntityDto<Guid?>
    {

        public int? type { get; set; }


        public Guid idType { get; set; }


        /// <summary>
        /// DateTime is a value type, so an omitted date binds as DateTime.MinValue and still meets
        /// Required; endDate behaves the same.
        /// </summary>
        [Required]
        public DateTime startDate { get; set; }


        [Required]
        public DateTime endDate { get; set; }


        public int? classesLimit { get; set; }


        public int? dailyEntries { get; set; }


        public int? weekEntries { get; set; }


        public int? monthEntries { get; set; }


        /// <summary>
        /// Capped at 50 characters; null and empty text pass this check.
        /// </summary>
        [StringLength(50, MinimumLength = 0)]
        public string balance { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? AccessZonesId { get; set; }

    }
}
