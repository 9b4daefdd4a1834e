/*
 * Holds one visible-light face template as a string and bytes, with its index, active flag, and
 * major and minor version numbers.
 */
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;
using System;
namespace time.track.logic.Dtos
{
    [TableName("FaceVisibleLight")]
    public class FaceVisibleLightDto
    {
        [Key]
        public Guid IdFaceVisibleLight { get; set; } = Guid.NewGuid();
        public int Index { get; set; } = 0;
        public System.String Template { get; set; } = "";
        public System.Boolean Active { get; set; } = false;
        public int MajorVer { get; set; } = 0;
        public int MinorVer { get; set; } = 0;
        /// <summary>
        /// Unlike FaceDto, TemplateBytes here starts as an empty array rather than null.
        /// </summary>
        public byte[] TemplateBytes { get; set; } = new byte[0];
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
