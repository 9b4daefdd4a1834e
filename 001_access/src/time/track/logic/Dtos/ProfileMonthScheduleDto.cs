/*
 * Holds one row linking a profile to a month schedule for a given year and month, with creation,
 * update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ProfileMonthSchedules")]
    public class ProfileMonthScheduleDto
    {
        [Key]
        public Guid IdProfileMonthSchedules { get; set; } = Guid.NewGuid();
        public int Year { get; set; } = 0;
        public int Month { get; set; } = 0;
        /// <summary>
        /// A new instance gets random ids here rather than Guid.Empty, so a check against
        /// Guid.Empty cannot tell that these references were never assigned.
        /// </summary>
        public Guid IdProfile { get; set; } = Guid.NewGuid();
        public Guid IdMonthSchedules { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
