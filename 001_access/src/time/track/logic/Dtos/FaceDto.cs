/*
 * Holds one face template as both a string and raw bytes, with its index, active flag, template
 * count, flag, image length and image data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{

    [TableName("Face")]
    public class FaceDto
    {
        [Key]
        public Guid IdFace { get; set; } = Guid.NewGuid();
        public int Index { get; set; } = 0;
        public System.String Template { get; set; } = System.String.Empty;
        public System.Boolean Active { get; set; } = false;
        /// <summary>
        /// TemplateBytes and ImageData default to null, not empty arrays, so readers must check for
        /// null before using them.
        /// </summary>
        public byte[] TemplateBytes { get; set; } = null;
        public int NumOfTemplate { get; set; } = 0;
        public int Flag { get; set; } = 0;
        public int ImageLen { get; set; } = 0;
        public byte[] ImageData { get; set; } = null;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
