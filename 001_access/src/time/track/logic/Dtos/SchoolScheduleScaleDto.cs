/*
 * Maps one SchoolSchedulesScales row: an employee id, a StartDate to EndDate range, and one string
 * column per weekday. Both dates start at SharedUtils.GetMinimunDate(), and CreatedAt takes the
 * local time at which the object is built.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SchoolSchedulesScales")]
    public class SchoolScheduleScaleDto
    {
        [Key]
        public Guid IdSchoolSchedulesScales { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// There are seven parallel columns, Monday through Sunday. Each is a plain string that
        /// starts empty, and this class applies no format to them.
        /// </summary>
        public string MondaySchoolSchedules { get; set; } = "";
        public string TuesdaySchoolSchedules { get; set; } = "";
        public string WednesdaySchoolSchedules { get; set; } = "";
        public string ThursdaySchoolSchedules { get; set; } = "";
        public string FridaySchoolSchedules { get; set; } = "";
        public string SaturdaySchoolSchedules { get; set; } = "";
        public string SundaySchoolSchedules { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
