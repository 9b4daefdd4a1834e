/*
 * Defines a holiday by day, month and year, with a fixed flag, a name, a description, a city and a
 * half-day flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Holidays")]
    public class HolidayDto
    {
        [Key]
        public System.Guid IdHolidays { get; set; } = System.Guid.NewGuid();
        /// <summary>
        /// Day and Month start at 1 and Year at 0. No date is built or checked here, so any
        /// combination is accepted.
        /// </summary>
        public int Day { get; set; } = 1;
        public int Month { get; set; } = 1;
        public int Year { get; set; } = 0;
        public bool Fixed { get; set; } = true;
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to Oids.idCity rather than Guid.Empty.
        /// </summary>
        public System.Guid HolidayCity { get; set; } = Oids.idCity;
        public bool HalfDay { get; set; } = false;
        /// <summary>
        /// This file has no using System, so Guid and DateTime are written fully qualified.
        /// </summary>
        public System.DateTime? CreatedAt { get; set; } = System.DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
