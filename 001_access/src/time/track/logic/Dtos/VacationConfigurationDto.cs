/*
 * Holds one vacation rule: a FirstYear–LastYear range, a count of days to add, and two per-month
 * flags, plus the usual timestamps. It has no methods.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("VacationsConfiguration")]
    public class VacationConfigurationDto
    {
        [Key] public Guid IdVacationsConfiguration { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both years start at 0. This class does not check that FirstYear is at most LastYear, nor
        /// that only one of the two per-month flags is true; callers must enforce that.
        /// </summary>
        public int FirstYear { get; set; } = 0;
        public int LastYear { get; set; } = 0;
        public int NumberDaysToAdd { get; set; } = 0;
        public bool TwoDayForEachMonthOfWork { get; set; } = false;
        public bool OneDayForEachMonthOfWork { get; set; } = false;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
