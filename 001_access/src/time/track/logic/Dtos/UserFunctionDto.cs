/*
 * Links one user to one function by id, with its own key and created, updated and deleted
 * timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersFunctions")]
    public class UserFunctionDto
    {
        [Key] public Guid IdUsersFunctions { get; set; } = Guid.NewGuid();
        /// <summary>
        /// IdUsers and IdFunctions default to fresh random Guids rather than Guid.Empty, so an
        /// unset link cannot be detected by comparing with Guid.Empty.
        /// </summary>
        public Guid IdUsers { get; set; } = Guid.NewGuid();
        public Guid IdFunctions { get; set; } = Guid.NewGuid();
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
