using System;

namespace access.track.Models.MaterialRequest
{
    /// <summary>
    /// A file of a material request: Id is the stored file's id (Guid.Empty while only picked on the phone).
    /// </summary>
    public class MaterialRequestAttachmentDto
    {
        public Guid Id { get; set; }
        public Guid IdMaterialRequest { get; set; }
        public string FileName { get; set; }
    }
}
