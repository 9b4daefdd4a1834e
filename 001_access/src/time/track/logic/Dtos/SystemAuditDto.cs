/*
 * Maps one SystemAudit row: the acting user id, an audit type id, an App string and a Date. The
 * description is held in four language columns, PT, EN, FR and ES, and each starts empty.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SystemAudit")]
    public class SystemAuditDto
    {
        [Key]
        public Guid IdSystemAudit { get; set; } = Guid.NewGuid();
        public Guid IdUsers { get; set; } = Guid.Empty;
        public Guid IdSystemAuditType { get; set; } = Guid.Empty;
        public string App { get; set; } = "";
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public string DescriptionPT { get; set; } = "";
        public string DescriptionEN { get; set; } = "";
        public string DescriptionFR { get; set; } = "";
        public string DescriptionES { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        /// <summary>
        /// Besides the timestamps, this class records who created, updated and deleted the row.
        /// Each of these actor ids starts as Guid.Empty.
        /// </summary>
        public Guid CreatedBy { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; }
        public Guid UpdatedBy { get; set; } = Guid.Empty;
        public DateTime? DeletedAt { get; set; }
        public Guid DeletedBy { get; set; } = Guid.Empty;
    }
}
