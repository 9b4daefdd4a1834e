/*
 * Maps one TaskManagementProfile row, whose key shares its name with
 * TaskManagementDto.IdTaskManagementProfile. Its Name starts as string.Empty.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagementProfile")]
    public class TaskManagementProfileDto
    {
        [Key]
        public Guid IdTaskManagementProfile { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
