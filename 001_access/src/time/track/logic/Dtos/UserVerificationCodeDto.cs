/*
 * Stores one code string for a user, keyed by a random id, with created, updated and deleted
 * timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersVerificationCode")]
    public class UserVerificationCodeDto
    {
        [Key] public Guid IdUsersVerificationCode { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        /// <summary>
        /// Starts as an empty string rather than null, so string checks work on a fresh instance.
        /// </summary>
        public string Code { get; set; } = "";
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
