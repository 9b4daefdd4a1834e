/*
 * Maps one TaskManagementEmployeesOrMachinesMovements row. It holds a StartDate to EndDate period
 * tied to a task, an employee, a machine and a sector, plus the ids of the employees who started
 * and finished it. It also carries three flags and four hour fields stored as DateTime values.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagementEmployeesOrMachinesMovements")]
    public class TaskManagementEmployeeOrMachineMovementDto
    {
        [Key]
        public Guid IdTaskManagementEmployeesOrMachinesMovements { get; set; } = Guid.NewGuid();
        public Guid IdTaskManagement { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid IdMachines { get; set; } = Guid.Empty;
        public Guid IdSectors { get; set; } = Guid.Empty;
        public Guid IdEmployeesThatStarted { get; set; } = Guid.Empty;
        public Guid IdEmployeesThatFinished { get; set; } = Guid.Empty;
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
        public bool Done { get; set; } = false;
        public bool OnBreak { get; set; } = false;
        /// <summary>
        /// Approved is the only flag that starts true, so a new movement counts as approved unless
        /// a caller clears it.
        /// </summary>
        public bool Approved { get; set; } = true;
        /// <summary>
        /// NormalHours starts at SharedUtils.GetMinimunDate(). ExtraHours, BreakHours and
        /// DriveHours start at midnight of 2000-01-01, parsed with the current culture. Code that
        /// compares an hour field to its default must use the default that field was given.
        /// </summary>
        public DateTime NormalHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime BreakHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime DriveHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public string Observations { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
