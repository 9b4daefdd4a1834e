/*
 * Maps one TypeHoursPackageReal row with an int Code that starts at 0 and a Description. The key
 * is named IdTypeHourPackageReal, with "Hour" singular, unlike the table name.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TypeHoursPackageReal")]
    public class TypeHourPackageRealDto
    {
        [Key]
        public Guid IdTypeHourPackageReal { get; set; } = Guid.NewGuid();
        public int Code { get; set; } = 0;
        public string Description { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
