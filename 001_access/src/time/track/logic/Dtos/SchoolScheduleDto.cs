/*
 * Holds one row of the SchoolSchedules table as a property bag with no behaviour. Every string
 * starts empty and IdCostCenter starts as Guid.Empty, so a new instance has no nulls except
 * UpdatedAt and DeletedAt.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SchoolSchedules")]
    public class SchoolScheduleDto
    {
        [Key]
        public Guid IdSchoolSchedules { get; set; } = Guid.NewGuid();
        public Guid IdCostCenter { get; set; } = Guid.Empty;
        public string Number { get; set; } = "";
        public string Name { get; set; } = "";
        public string CourseNumber { get; set; } = "";
        public string Course { get; set; } = "";
        public string AcademicGroup { get; set; } = "";
        public string Matter { get; set; } = "";
        /// <summary>
        /// Both times start at SharedUtils.GetMinimunDate() instead of DateTime.MinValue or null.
        /// </summary>
        public DateTime StartTime { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndTime { get; set; } = SharedUtils.GetMinimunDate();
        public string ClassSection { get; set; } = "";
        public string Model { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; } 
        public DateTime? DeletedAt { get; set; }
    }
}
