/*
 * Maps one Sectors row with an int Number, a Name and two flags. Active and LastSector both start
 * false, so a newly built sector is inactive until a caller sets it.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("Sectors")]
    public class SectorDto
    {
        [Key]
        public Guid IdSectors { get; set; } = Guid.NewGuid();
        public int Number { get; set; } = 0;
        public string Name { get; set; } = "";
        public bool Active { get; set; } = false;
        public bool LastSector { get; set; } = false;
        public string CodeEticadata { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
