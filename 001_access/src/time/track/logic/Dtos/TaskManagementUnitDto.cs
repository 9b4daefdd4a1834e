/*
 * Maps one TaskManagementUnits row: a generated key, a Name that starts empty, and created,
 * updated and deleted timestamps. CreatedAt is set at construction.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagementUnits")]
    public class TaskManagementUnitDto
    {
        [Key]
        public Guid IdTaskManagementUnits { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
