/*
 * Tracks one employee's state for one warning document: whether it was downloaded and read, and
 * when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("WarningsDocumentsEmployees")]
    public class WarningDocumentEmployeeDto
    {
        [Key] public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdWarningsDocuments { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        /// <summary>
        /// Each flag is paired with a date that starts at SharedUtils.GetMinimunDate(), evaluated
        /// per instance. Setting a flag does not set its date, so callers must update both.
        /// </summary>
        public bool Download { get; set; } = false;
        public DateTime DateDownload { get; set; } = SharedUtils.GetMinimunDate();
        public bool Readed { get; set; } = false;
        public DateTime DateReaded { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
