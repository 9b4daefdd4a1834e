/*
 * Stores a card record with several numbers as separate strings (number, original number and
 * integration number), an active flag, a balance kept as text, a custom integer id, a device type
 * reference and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("RfidCards")]
    public class RfidCardDto
    {
        [Key]
        public Guid IdRfidCards { get; set; } = Guid.NewGuid();
        public string Number { get; set; } = string.Empty;
        /// <summary>
        /// A new card starts inactive.
        /// </summary>
        public bool Active { get; set; } = false;
        public int CustomID { get; set; } = 0;
        /// <summary>
        /// The device type reference starts as a random id rather than Guid.Empty.
        /// </summary>
        public Guid IdDevicesType { get; set; } = Guid.NewGuid();
        public string OriginalNumber { get; set; } = string.Empty;
        public string Balance { get; set; } = string.Empty;
        public string NumberIntegration { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
