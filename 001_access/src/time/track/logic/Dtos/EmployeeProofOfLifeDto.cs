/*
 * Holds one proof-of-life record for an employee as a plain property bag. The [Key] Id is
 * generated for each new instance, and the three dates start at SharedUtils.GetMinimunDate() until
 * they are set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeesProofOfLife")]
    public class EmployeeProofOfLifeDto
    {
        [Key]
        public System.Guid Id { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Defaults to Guid.Empty rather than a random Guid, so a record that was never linked to
        /// an employee can be recognised by that value.
        /// </summary>
        public System.Guid IdEmployees { get; set; } = Guid.Empty;
        public System.DateTime DateProofOfLife { get; set; } = SharedUtils.GetMinimunDate();
        public System.DateTime DateNextProofOfLife { get; set; } = SharedUtils.GetMinimunDate();
        public System.DateTime DateRealProofOfLife { get; set; } = SharedUtils.GetMinimunDate();
        public string Coordinates { get; set; } = "";
        public bool Readed { get; set; } = false;
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
