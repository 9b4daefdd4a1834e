/*
 * Maps one UsersCostCenter row that links a user id to a cost center id. Both links start as
 * Guid.Empty, and only the key is generated for each instance.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("UsersCostCenter")]
    public class UserCostCenterDto
    {
        [Key]
        public Guid IdUsersCostCenter { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid IdCostCenter { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
