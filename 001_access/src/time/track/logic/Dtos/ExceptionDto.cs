/*
 * Records an exception raised for an employee and a movement on a given day, with an exception
 * type, a priority, comments, and flags for whether it was treated or ignored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Exceptions")]
    public class ExceptionDto
    {
        [Key]
        public System.Guid IdException { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Day, Month and Year are stored alongside Date and all start at zero. Nothing here
        /// derives them from Date, so callers must keep the four consistent.
        /// </summary>
        public int Day { get; set; } = 0;
        public int Month { get; set; } = 0;
        public int Year { get; set; } = 0;
        public System.DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// These three Guid references default to new random values, not Guid.Empty, so they must
        /// be assigned.
        /// </summary>
        public System.Guid IdEmployee { get; set; } = Guid.NewGuid();
        public System.Guid IdMoviment { get; set; } = Guid.NewGuid();
        public System.Guid ExceptionType { get; set; } = Guid.NewGuid();
        public int Priority { get; set; } = 0;
        public System.String Comments { get; set; } = System.String.Empty;
        public System.Boolean Trated { get; set; } = false;
        public System.Boolean Ignored { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
