/*
 * Maps one SSElement row that ties an IdScheduleSequence and an IdSchedule to an int Number, which
 * starts at 0.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SSElement")]
    public class SsElementDto
    {
        [Key]
        public Guid IdSsElement { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both links here default to a fresh Guid rather than Guid.Empty, so an unassigned link
        /// holds a random value.
        /// </summary>
        public Guid IdScheduleSequence { get; set; } = Guid.NewGuid();
        public int Number { get; set; } = 0;
        public Guid IdSchedule { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
