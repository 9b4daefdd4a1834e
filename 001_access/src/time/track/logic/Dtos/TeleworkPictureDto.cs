/*
 * Maps one TeleworkPictures row that holds an image tied to an employee id and a movement id at a
 * Date. It also carries an ImageName and an int Type, which starts at 0.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TeleworkPictures")]
    public class TeleworkPictureDto
    {
        [Key]
        public Guid IdTeleworkPictures { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid IdMoviments { get; set; } = Guid.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public string ImageName { get; set; } = "";
        /// <summary>
        /// ImageBytes starts as an empty array, never null on a new instance. The image content is
        /// carried inside the row object itself.
        /// </summary>
        public byte[] ImageBytes { get; set; } = new byte[0];
        public int Type { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
