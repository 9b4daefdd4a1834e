/*
 * Names a sequence of schedules by code and name, with a day count, an enable flag and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Representa uma sequência de horários
    /// </summary>
    [TableName("ScheduleSequence")]
    public class ScheduleSequenceDto
    {
        [Key]
        public Guid IdScheduleSequence { get; set; } = Guid.NewGuid();
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// A new sequence starts disabled with NumberDays at 0.
        /// </summary>
        public int NumberDays { get; set; } = 0;
        public bool Enable { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
