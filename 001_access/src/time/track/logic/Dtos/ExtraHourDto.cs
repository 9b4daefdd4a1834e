/*
 * Records a decimal quantity of extra hours of a given type for an employee on a date, with a
 * separate processing date. Both dates start at SharedUtils.GetMinimunDate().
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ExtraHours")]
    public class ExtraHourDto
    {
        [Key]
        public Guid IdExtraHours { get; set; } = Guid.NewGuid();
        public System.DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public System.DateTime DateOfProccess { get; set; } = SharedUtils.GetMinimunDate();
        public decimal Quantity { get; set; } = 0.00m;
        public System.Guid IdTypeExtraHours { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Nullable and null by default, unlike IdTypeExtraHours, which starts as a new random
        /// Guid.
        /// </summary>
        public System.Guid? IdTypeExtraHoursByCountry { get; set; }
        public Guid IdEmployees { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
