/*
 * Links one user to one scale service by id. The row key, named Id, is random on construction,
 * while both link ids start as Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersScales")]
    public class UserScaleDto
    {
        [Key] public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid Id_ScalesServices { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
