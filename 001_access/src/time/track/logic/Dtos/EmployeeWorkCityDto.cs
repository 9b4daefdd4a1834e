/*
 * Places an employee in a city for a period given by start and end dates, keyed by a Guid
 * generated per instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeeWorkCity")]
    public class EmployeeWorkCityDto
    {
        [Key]
        public System.Guid Id { get; set; } = Guid.NewGuid();
        public System.Guid IdEmployees { get; set; } = Guid.Empty;
        public System.Guid IdCity { get; set; } = Guid.Empty;
        /// <summary>
        /// Both dates default to SharedUtils.GetMinimunDate(), so a new record has equal start and
        /// end until they are set.
        /// </summary>
        public System.DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public System.DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
