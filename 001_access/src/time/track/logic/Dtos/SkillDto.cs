/*
 * Maps one Skill row: a generated key, a Name that starts as string.Empty, and the created,
 * updated and deleted timestamps.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("Skill")]
    public class SkillDto
    {
        [Key]
        public Guid IdSkill { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
