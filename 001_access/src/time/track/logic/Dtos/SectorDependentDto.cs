/*
 * Maps one SectorsDependent row that pairs a main sector id with a secondary one. Both links start
 * as Guid.Empty, and only the key gets a fresh Guid.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SectorsDependent")]
    public class SectorDependentDto
    {
        [Key]
        public Guid IdSectorsDependent { get; set; } = Guid.NewGuid();
        public Guid IdSectorsMain { get; set; } = Guid.Empty;
        public Guid IdSectorsSecondary { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
