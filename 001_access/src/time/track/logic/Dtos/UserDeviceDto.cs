/*
 * Maps one UsersDevices row that links a user id to a device id. Both links start as Guid.Empty,
 * the key gets a new Guid, and CreatedAt takes the local construction time.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("UsersDevices")]
    public class UserDeviceDto
    {
        [Key]
        public Guid IdUsersDevices { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid IdDevices { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
