/*
 * Holds a file attached to an expense as a file name plus its raw bytes, linked to the expense by
 * IdExpenses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ExpenseAttachments")]
    public class ExpenseAttachmentDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdExpenses { get; set; } = Guid.Empty;
        public String FileName { get; set; } = String.Empty;
        /// <summary>
        /// Empty array by default, never null.
        /// </summary>
        public byte[] FileBytes { get; set; } = new byte[0];
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        /// <summary>
        /// IsNew and IsDeleted are kept only in memory and are left out of the mapped columns; both
        /// start false.
        /// </summary>
        [NotMapped]
        public Boolean IsNew { get; set; } = false;
        [NotMapped]
        public Boolean IsDeleted { get; set; } = false;

    }
}
