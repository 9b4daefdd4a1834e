/*
 * Maps one UsersDepartment row that links a user id to a department id. Unlike UserCostCenterDto,
 * both links default to fresh random Guids rather than Guid.Empty.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("UsersDepartment")]
    public class UserDepartmentDto
    {
        [Key]
        public Guid IdUsersDepartment { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.NewGuid();
        public Guid IdDepartment { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
