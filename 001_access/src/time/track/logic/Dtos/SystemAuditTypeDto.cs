/*
 * Maps one SystemAuditType row, whose key has the same name as SystemAuditDto.IdSystemAuditType.
 * It carries a DisplayOrder that starts at 0, plus Token, Description and Resources strings.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("SystemAuditType")]
    public class SystemAuditTypeDto
    {
        [Key]
        public Guid IdSystemAuditType { get; set; } = Guid.NewGuid();
        public int DisplayOrder { get; set; } = 0;
        public string Token { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Resources { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        /// <summary>
        /// As in SystemAuditDto, creator, updater and deleter ids sit next to the timestamps and
        /// start as Guid.Empty.
        /// </summary>
        public Guid CreatedBy { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; }
        public Guid UpdatedBy { get; set; } = Guid.Empty;
        public DateTime? DeletedAt { get; set; }
        public Guid DeletedBy { get; set; } = Guid.Empty;
    }
}
