/*
 * Links a schedule to a department by their ids, with creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("SchedulesDepartments")]
    public class ScheduleDepartmentDto
    {
        [Key]
        public Guid IdSchedulesDepartments { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both references start as Guid.Empty, so an unassigned link is easy to detect.
        /// </summary>
        public Guid IdSchedules { get; set; } = Guid.Empty;
        public Guid IdDepartment { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
