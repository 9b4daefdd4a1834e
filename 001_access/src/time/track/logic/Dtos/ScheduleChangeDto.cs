/*
 * Records a schedule change for an employee on one date, with the schedule ids before and after
 * the change, comments, an integer status and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("SchedulesChanges")]
    public class ScheduleChangeDto
    {
        [Key]
        public Guid IdSchedulesChange { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Date is stored next to separate Day, Month and Year fields. Nothing in this class keeps
        /// them in step, so each one has to be set on its own.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int Day { get; set; } = 0;
        public int Month { get; set; } = 0;
        public int Year { get; set; } = 0;
        public Guid IdEmployee { get; set; } = Guid.NewGuid();
        public Guid IdScheduleAfter { get; set; } = Guid.NewGuid();
        public Guid IdScheduleBefore { get; set; } = Guid.NewGuid();
        public string Comments { get; set; } = string.Empty;
        public int Status { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// IsNew is NotMapped, so it lives only in memory and starts false.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; }
    }
}
