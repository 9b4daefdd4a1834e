/*
 * Links one user to one sector by id. The row key is random on construction, while IdUsers and
 * IdSectors start as Guid.Empty until a caller assigns them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersSectors")]
    public class UserSectorDto
    {
        [Key] public Guid IdUsersSectors { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid IdSectors { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
