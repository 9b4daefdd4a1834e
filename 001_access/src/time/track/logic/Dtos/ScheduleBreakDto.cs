/*
 * Links a schedule to a break by their ids, with creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("SchedulesBreaks")]
    public class ScheduleBreakDto
    {
        [Key]
        public Guid IdSchedulesBreaks { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both references start as fresh random ids rather than Guid.Empty.
        /// </summary>
        public Guid IdSchedules { get; set; } = Guid.NewGuid();
        public Guid IdBreaks { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
