/*
 * Links a scales rule to a scales service, with a restrictions text, text and back colors stored
 * as strings, and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ScalesServicesRules")]
    public class ScaleServiceRuleDto
    {
        [Key]
        public Guid IdScalesServicesRules { get; set; } = Guid.NewGuid();
        public Guid IdScalesRules { get; set; } = Guid.Empty;
        public Guid IdScalesServices { get; set; } = Guid.Empty;
        /// <summary>
        /// Restrictions and both colors start as empty strings, unlike the named color defaults of
        /// the reason and schedule records.
        /// </summary>
        public string Restrictions { get; set; } = "";
        public string TextColor { get; set; } = "";
        public string BackColor { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
