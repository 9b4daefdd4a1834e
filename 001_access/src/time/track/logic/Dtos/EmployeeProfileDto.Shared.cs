using System;
using System.Linq;
using time.track.Attributes;
namespace time.track.logic.Dtos
{
    /// <summary>
    /// DTO for EmployeeProfile
    /// </summary>
    [TableName("EmployeeProfile")]
    public class EmployeeProfileDto
    {
        /// <summary>
        /// DataRow index
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public Guid IdEmployeeProfile { get; set; } = Guid.NewGuid();

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdProfile { get; set; } = Guid.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public System.DateTime DataInit { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// DataRow index
        /// </summary>
        public System.DateTime DataEnd { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// DataRow defining when the field was updated on the system for the last-time. 
        /// </summary>
        public System.DateTime? UpdatedAt { get; set; }

        /// <summary>
        /// DataRow defining when the field was deleted from the system.
        /// </summary>
        public System.DateTime? DeletedAt { get; set; }

        /// <summary>
        /// DataRow defining when the field was inserted into the system.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        = DateTime.Now;

        /// <summary>
        /// Generic constructor. To be used whenever we cant, in almost 
        /// all cases, instantiate an element without any paramters passed.
        /// If a value is set in the declaration, this wont overwrite.
        /// </summary>
        public EmployeeProfileDto() { }
    }
}
