using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Vacations")]
    public class VacationDto
    {
        [Key] public Guid IdVacations { get; set; } = Guid.NewGuid();
        /// <summary>
        /// New bookings default to the Oids employee and day-type values, not to empty Guids.
        /// </summary>
        public Guid IdEmployees { get; set; } = Oids.idEmployee;
        /// <summary>
        /// Date that the process occurs
        /// </summary>
        public DateTime DateOfProccess { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Unset dates hold the minimum date from SharedUtils instead of null, so checks must
        /// compare against that value.
        /// </summary>
        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Days Considered in this vacation, cal
        /// </summary>
        public float NumberDays { get; set; } = 0;
        public string Observations { get; set; } = string.Empty;
        /// <summary>
        /// Vacations approval, when active, approved
        /// </summary>
        public bool Approved { get; set; } = true;
        /// <summary>
        /// Vacation of the past calendar year
        /// </summary>
        public bool Old { get; set; } = false;
        /// <summary>
        /// Two options,when it becomes payment(defualt value) or when charges
        /// </summary>
        public Guid TypeVacation { get; set; } = Guid.Empty;
        /// <summary>
        /// Id vacation import
        /// </summary>
        public Guid IdVacationsImport { get; set; } = Guid.Empty;
        public Guid IdVacationsType { get; set; } = Oids.idVacationsDay;
        /// <summary>
        /// Both approvals default to true, so a new booking counts as approved unless a caller
        /// clears them.
        /// </summary>
        public bool ApprovedByAdmin { get; set; } = true;
        public bool ApprovedBySuperior { get; set; } = true;

        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
