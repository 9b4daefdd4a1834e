/*
 * Names and describes one kind of exception, keyed by a Guid generated for each new instance; Name
 * and Description start empty, not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ExceptionType")]
    public class ExceptionTypeDto
    {
        [Key]
        public System.Guid IdExceptionType { get; set; } = Guid.NewGuid();
        public System.String Name { get; set; } = System.String.Empty;
        public System.String Description { get; set; } = System.String.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
