/*
 * Holds one HoursPackageResume row: an employee's Total for a day, with approval, lock and manual
 * flags, the employee's notes and an in-memory IsNew marker that is not stored.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackageResume")]
    public class HourPackageResumeDto 
    {
        [Key]
        public Guid IdHoursPackageResume { get; set; } = Guid.NewGuid();

        public Guid IdEmployee { get; set; } = Guid.Empty;

        public Single Total { get; set; } = 0;

        /// <summary>
        /// Date and the separate Day, Month and Year fields are set independently, so a caller must
        /// keep them in step.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        public Int32 Day { get; set; } = 0;

        public Int32 Month { get; set; } = 0;

        public Int32 Year { get; set; } = 0;

        public Boolean Approved { get; set; } = false;

        public Guid IdTypeHourPackageReal { get; set; } = Guid.Empty;

        public Boolean Locked { get; set; } = false;

        public Boolean Manual { get; set; } = false;

        public Single TotalManual { get; set; } = 0;

        public Boolean JustificationByEmployee { get; set; } = true;

        public String NotesByEmployee { get; set; } = "";

        public DateTime? CreatedAt { get; set; } = DateTime.Now;


        /// <summary>
        /// Marked NotMapped, so data-annotation mappers skip it; it only lives in memory.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public Boolean IsNew { get; set; } = false;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
