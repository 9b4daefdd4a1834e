/*
 * Holds one file attached to a warning: its name and raw bytes, keyed by a random id and linked
 * through IdWarnings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("WarningsDocuments")]
    public class WarningDocumentDto
    {
        [Key] public Guid IdWarningsDocuments { get; set; } = Guid.NewGuid();
        public Guid IdWarnings { get; set; } = Guid.Empty;
        public string DocumentName { get; set; } = "";
        /// <summary>
        /// Starts as an empty array rather than null, so Length is 0 on a fresh instance.
        /// </summary>
        public Byte[] DocumentBytes { get; set; } = new byte[] { };
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
