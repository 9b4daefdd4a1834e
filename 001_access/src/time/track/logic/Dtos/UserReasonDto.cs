/*
 * Links one user to one reason by id. The row key is random on construction, and both ids start as
 * Guid.Empty until assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersReasons")]
    public class UserReasonDto
    {
        [Key] public Guid IdUsersReasons { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid IdReasons { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
