using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("VacationsResume")]
    public class VacationResumeDto
    {
        [Key] public Guid IdVacationsResume { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Calendar year to which the vacations correspond
        /// </summary>
        public int Year { get; set; } = 0;
        /// <summary>
        /// Total days (calendar year)
        /// </summary>
        public float Total { get; set; } = 0;
        /// <summary>
        /// Available total, total+old-used
        /// </summary>
        [NotMapped]
        public float Available { get { return Total + Older - Used; } }
        /// <summary>
        /// Use total (calendar year)
        /// </summary>
        public float Used { get; set; } = 0;
        /// <summary>
        /// Holiday accumulated for the past calendar year
        /// </summary>
        public float Older { get; set; } = 0;
        /// <summary>
        /// Vacations payment handling
        /// </summary>
        public bool OlderFixed { get; set; } = false;
        /// <summary>
        /// Country that originates the accumulated vacations
        /// </summary>
        public string Code { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;
        /// <summary>
        /// So do they not calculate vacations by age, and you have to manually put how many and to which year these vacations were assigned
        /// </summary>
        public bool ManualyClassified { get; set; } = false;
        public bool OlderApproved { get; set; } = true;

        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
