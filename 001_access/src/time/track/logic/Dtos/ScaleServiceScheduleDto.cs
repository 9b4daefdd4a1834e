/*
 * Links a schedule to a scales service and holds ten boolean flags, an employee count and a
 * compensation hours count, with creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ScalesServicesSchedules")]
    public class ScaleServiceScheduleDto
    {
        [Key]
        public Guid IdScalesServicesSchedules { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both references start as fresh random ids, not as Guid.Empty.
        /// </summary>
        public Guid Id_ScalesServices { get; set; } = Guid.NewGuid();
        public Guid IdSchedules { get; set; } = Guid.NewGuid();
        /// <summary>
        /// All ten flags start false, so a new row has none of them set.
        /// </summary>
        public bool Seg { get; set; } = false;
        public bool Ter { get; set; } = false;
        public bool Qua { get; set; } = false;
        public bool Qui { get; set; } = false;
        public bool Sex { get; set; } = false;
        public bool Sab { get; set; } = false;
        public bool Dom { get; set; } = false;
        public bool Fer { get; set; } = false;
        public bool VFer { get; set; } = false;
        public bool AFer { get; set; } = false;
        /// <summary>
        /// NumberOfEmployees defaults to 1 and NumberOfHoursCompensation to 0.
        /// </summary>
        public int NumberOfEmployees { get; set; } = 1;
        public int NumberOfHoursCompensation { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
