/*
 * Links one user to one role by id, with its own random key and created, updated and deleted
 * timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersRoles")]
    public class UserRoleDto
    {
        [Key] public Guid IdUsersRoles { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both ids default to fresh random Guids, not Guid.Empty, so an unset value looks like a
        /// real id.
        /// </summary>
        public Guid IdUsers { get; set; } = Guid.NewGuid();
        public Guid IdRoles { get; set; } = Guid.NewGuid();
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
