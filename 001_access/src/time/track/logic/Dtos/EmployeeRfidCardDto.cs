/*
 * Links an employee to an RFID card as a join row with its own Guid key, which is generated for
 * each new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesRfidCards")]
    public class EmployeeRfidCardDto
    {
        [Key]
        public System.Guid IdEmployeesRfidCards { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both link ids default to new random Guids, not Guid.Empty, so callers must set them
        /// before saving.
        /// </summary>
        public System.Guid IdEmployees { get; set; } = Guid.NewGuid();
        public System.Guid IdRfidCards { get; set; } = Guid.NewGuid();
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
