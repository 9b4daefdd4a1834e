/*
 * Holds a request involving a requesting employee, two target employees and two schedules on one
 * date, with separate Status and StatusSuperior integers and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("SchedulesChangesRequests")]
    public class ScheduleChangeRequestDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployeesRequest { get; set; } = Guid.Empty;
        public Guid IdEmployeesTarget1 { get; set; } = Guid.Empty;
        public Guid IdEmployeesTarget2 { get; set; } = Guid.Empty;
        public Guid IdSchedulesEmployee1 { get; set; } = Guid.Empty;
        public Guid IdSchedulesEmployee2 { get; set; } = Guid.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Status and StatusSuperior both start at 0; IsNew below lives only in memory and starts
        /// false.
        /// </summary>
        public int Status { get; set; } = 0;
        public int StatusSuperior { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [NotMapped]
        public bool IsNew { get; set; }
    }
}
