/*
 * Links one department to one warning by id, with its own random key and created, updated and
 * deleted timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("WarningsDepartments")]
    public class WarningDepartmentDto
    {
        [Key] public Guid IdWarningDepartment { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both ids default to fresh random Guids, not Guid.Empty, so an unassigned value cannot be
        /// told from a real id.
        /// </summary>
        public Guid IdDepartment { get; set; } = Guid.NewGuid();
        public Guid IdWarnings { get; set; } = Guid.NewGuid();
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
