/*
 * Maps one TypeExtraHours row with a Code, a Description, a decimal Factor that starts at 0 and an
 * int NumberHours. It also has two extra properties that live only in memory.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos
{
    [TableName("TypeExtraHours")]
    public class TypeExtraHourDto
    {
        [Key]
        public Guid IdTypeExtraHours { get; set; } = Guid.NewGuid();
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public decimal Factor { get; set; } = 0.00000M;
        public int NumberHours { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// NotMapped keeps this property and IsNew out of the column mapping. The property is a
        /// nullable Guid that shares its name with TypeExtraHourByCountryDto's key, while IsNew
        /// starts false.
        /// </summary>
        [NotMapped]
        public Guid? IdTypeExtraHoursByCountry { get; set; }

        [NotMapped]
        public bool IsNew { get; set; } = false;
    }
}
