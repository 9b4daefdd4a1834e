/*
 * Holds one fingerprint template as a string and a byte payload, with its index, active flag, an
 * integer password, and a reference to its fingerprint type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("FingerPrint")]
    public class FingerPrintDto
    {
        [Key]
        public Guid IdFingerPrint { get; set; } = Guid.NewGuid();
        public int Index { get; set; } = 0;
        public string Template { get; set; } = string.Empty;
        public bool Active { get; set; } = false;
        public int Password { get; set; } = 0;
        public Guid IdFingerPrintType { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Typed as object and initialised to the boxed int 0, so callers must check or cast the
        /// runtime type before treating it as bytes.
        /// </summary>
        public object TemplateBytes { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
