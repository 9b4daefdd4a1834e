/*
 * Holds a named scales rule, keyed by a generated Guid, with creation, update and deletion
 * timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ScalesRules")]
    public class ScaleRuleDto
    {
        [Key]
        public Guid IdScalesRules { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Name starts empty rather than null.
        /// </summary>
        public string Name { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
