/*
 * Ties an employee, a scales service and a schedule to one date, with a user reference and
 * creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Scale")]
    public class ScaleDto
    {
        [Key]
        public Guid IdScale { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid Id_ScalesServices { get; set; } = Guid.Empty;
        public Guid IdSchedules { get; set; } = Guid.Empty;
        /// <summary>
        /// Date starts at SharedUtils.GetMinimunDate() rather than DateTime's default, while every
        /// reference id starts as Guid.Empty.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
