/*
 * Describes a group with a name, a code, a responsible employee id, a description, an enable flag
 * and optional daily and weekly entry counts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Groups")]
    public class GroupDto
    {
        [Key]
        public Guid IdGroups { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
        public Guid IdResp { get; set; } = Guid.Empty;
        /// <summary>
        /// Defaults to a single space, not an empty string, so string.IsNullOrEmpty treats an unset
        /// value as filled.
        /// </summary>
        public string Base { get; set; } = " ";
        public string Description { get; set; } = string.Empty;
        public bool Enable { get; set; } = true;
        /// <summary>
        /// Both counts are nullable but start at 0, so null appears only if it is assigned.
        /// </summary>
        public int? DailyEntries { get; set; } = 0;
        public int? WeekEntries { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
