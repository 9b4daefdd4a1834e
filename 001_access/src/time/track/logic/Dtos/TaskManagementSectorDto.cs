/*
 * Maps one TaskManagementSectors row that places a task in a sector at position OrderSectors. Its
 * Done and IsAvailable flags both start false.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagementSectors")]
    public class TaskManagementSectorDto
    {
        [Key]
        public Guid IdTaskManagementSectors { get; set; } = Guid.NewGuid();
        public Guid IdTaskManagement { get; set; } = Guid.Empty;
        public Guid IdSectors { get; set; } = Guid.Empty;
        /// <summary>
        /// OrderSectors starts at 0 for every new row, so several sectors of one task share that
        /// order until a caller numbers them.
        /// </summary>
        public int OrderSectors { get; set; } = 0;
        public bool Done { get; set; } = false;
        public bool IsAvailable { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
