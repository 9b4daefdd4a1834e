/*
 * Maps one TypeExtraHoursByCountry row that links IdTypeExtraHours to IdCountry. It carries the
 * same Code, Description, Factor and NumberHours columns as TypeExtraHourDto. Factor is a decimal
 * starting at 0.0M, and NumberHours starts at 0.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TypeExtraHoursByCountry")]
    public class TypeExtraHourByCountryDto
    {
        [Key]
        public Guid IdTypeExtraHoursByCountry { get; set; } = Guid.NewGuid();
        public Guid IdTypeExtraHours { get; set; } = Guid.Empty;
        public Guid IdCountry { get; set; } = Guid.Empty;
        public string Code { get; set; } = "";
        public string Description { get; set; } = "";
        public decimal Factor { get; set; } = 0.0M;
        public int NumberHours { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
