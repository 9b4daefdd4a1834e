/*
 * Links a reason to a contingent by their two ids, with creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ReasonsContingent")]
    public class ReasonContingentDto
    {
        [Key]
        public Guid IdReasonsContingent { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both references start as Guid.Empty, so an unassigned link is easy to detect.
        /// </summary>
        public Guid IdReasons { get; set; } = Guid.Empty;
        public Guid IdContingent { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
