/*
 * Describes a function by name and description, with an in-memory IsSelected flag that is left out
 * of the mapped columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Functions")]
    public class FunctionDto
    {
        /// <summary>
        /// No initializers here: the id starts as Guid.Empty and Name and Description start as
        /// null, unlike most other DTOs.
        /// </summary>
        [Key]
        public Guid IdFunctions { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        [NotMapped]
        public bool IsSelected { get; set; }
    }
}
