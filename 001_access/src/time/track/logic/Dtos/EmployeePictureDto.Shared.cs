using System;
using System.Linq;
using time.track.Attributes;
namespace time.track.logic.Dtos
{
    /// <summary>
    /// DTO for EmployeePicture
    /// </summary>
    [TableName("EmployeesPicture")]
    public class EmployeePictureDto
    {
        /// <summary>
        /// DataRow index
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public Guid IdEmployeesPictures { get; set; } = Guid.NewGuid();

        /// <summary>
        /// DataRow index
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.Empty;

        /// <summary>
        /// DataRow index
        /// </summary>
        public string ImageName { get; set; } = "";
        /// <summary>
        /// DataRow index
        /// </summary>
        public byte[] ImageBytes { get; set; } = new byte[ 0];

        /// <summary>
        /// DataRow index
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string ImageURL { get; set; } = "";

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
        public EmployeePictureDto() { }
    }
}
