/*
 * Holds one warning for an employee: a title, a description, and publish and entry dates, plus the
 * usual timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Warnings")]
    public class WarningDto
    {
        [Key] public Guid IdWarnings { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Defaults to a fresh random Guid rather than Guid.Empty, so callers must assign the real
        /// employee id.
        /// </summary>
        public Guid IdEmployees { get; set; } = Guid.NewGuid();
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Both dates start at SharedUtils.GetMinimunDate(), evaluated per instance, until a caller
        /// sets them.
        /// </summary>
        public DateTime PublishDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EntryDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
