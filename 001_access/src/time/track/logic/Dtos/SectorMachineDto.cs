/*
 * Maps one SectorsMachines row that links a sector id to a machine id. Both links start as
 * Guid.Empty, while the key gets a new Guid for each instance.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SectorsMachines")]
    public class SectorMachineDto
    {
        [Key]
        public Guid IdSectorsMachines { get; set; } = Guid.NewGuid();
        public Guid IdSectors { get; set; } = Guid.Empty;
        public Guid IdMachines { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
