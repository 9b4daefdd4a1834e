/*
 * Holds one named entry with a description, keyed by a random id, with created, updated and
 * deleted timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("WorkInformation")]
    public class WorkInformationDto
    {
        [Key] public Guid IdWorkInformation { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Job name name
        /// </summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Description Job
        /// </summary>
        public string Description { get; set; } = string.Empty;
        
        /// <summary>
        /// UpdatedAt and DeletedAt start null, while CreatedAt is read from the local clock when
        /// the object is built.
        /// </summary>
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
