/*
 * Links an employee to a skill, with an end date and a recycle date, keyed by a Guid generated per
 * instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeeSkill")]
    public class EmployeeSkillDto
    {

        [Key]
        public System.Guid IdEmployeeSkill { get; set; } = Guid.NewGuid();
        public System.Guid IdEmployee { get; set; } = Guid.NewGuid();
        public System.Guid IdSkill { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both dates default to the same fixed parsed date. RecicleDate is nullable but starts
        /// non-null, so a null check alone won't show that it is unset.
        /// </summary>
        public System.DateTime DateEnd { get; set; } = DateTime.Parse("1900-01-01");
        public System.DateTime? RecicleDate { get; set; } = DateTime.Parse("1900-01-01");
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }

}
