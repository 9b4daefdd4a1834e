/*
 * Names a salary type, keyed by a generated Guid, with creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("SalaryType")]
    public class SalaryTypeDto
    {
        [Key]
        public Guid IdSalaryType { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Name starts empty rather than null.
        /// </summary>
        public string Name { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
