/*
 * Grants a visitor access to a zone between startDate and endDate, with optional limits on classes
 * and on daily, weekly and monthly entries, plus a balance stored as a string.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorsSportAccessZonesDto 
    : EntityDto<Guid>
    {
        public int? type { get; set; }

        /// <summary>
        /// This is a non-nullable Guid even though type beside it is nullable, so it always holds a
        /// value while type may be null.
        /// </summary>
        public Guid idType { get; set; }

        public DateTime startDate { get; set; }

        public DateTime endDate { get; set; }

        /// <summary>
        /// Each limit is nullable, so null (no value given) is distinct from a limit of 0.
        /// </summary>
        public int? classesLimit { get; set; }

        public int? dailyEntries { get; set; }

        public int? weekEntries { get; set; }

        public int? monthEntries { get; set; }

        public string balance { get; set; }

        public Guid? VisitorsId { get; set; }

        public Guid? AccessZonesId { get; set; }
    }
}
