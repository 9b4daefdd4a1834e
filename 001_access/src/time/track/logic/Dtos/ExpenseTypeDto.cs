/*
 * Names one expense type, keyed by a Guid generated per instance; the name starts empty and
 * CreatedAt starts as local time at construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ExpenseTypes")]
    public class ExpenseTypeDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public String Name { get; set; } = String.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }
    }
}
