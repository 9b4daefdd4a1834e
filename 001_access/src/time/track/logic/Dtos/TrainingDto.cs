/*
 * Maps one Training row for an employee. It holds the date, name and description, hours, presence
 * and efficiency, plus descriptive strings such as Area, Initiative, Schedule, Entity, Certified,
 * Theme and ValueTraining.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("Training")]
    public class TrainingDto
    {
        /// <summary>
        /// DateTraining is declared before the key. Like NumberOfHours, Presence and Efficiency, it
        /// is nullable, so an unfilled value stays null instead of taking a default.
        /// </summary>
        public DateTime? DateTraining { get; set; }

        [Key]
        public Guid IdTraining { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// IdEmployee defaults to a fresh Guid rather than Guid.Empty.
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.NewGuid();
        public int? NumberOfHours { get; set; }
        public bool? Presence { get; set; }
        public bool? Efficiency { get; set; }
        public string Area { get; set; } = string.Empty;
        public string Initiative { get; set; } = string.Empty;
        public string Schedule { get; set; } = string.Empty;
        public string Entity { get; set; } = string.Empty;
        public string Certified { get; set; } = string.Empty;
        public string Theme { get; set; } = string.Empty;
        public string EntityName { get; set; } = string.Empty;
        public string ValueTraining { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
