/*
 * Records one employee's entry on one device. Its int fields hold counts, flags and a number, all
 * starting at 0, plus the usual created, updated and deleted timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("UsersInDevice")]
    public class UserInDeviceDto
    {
        [Key] public Guid Id_UsersInDevice { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Both ids start as Guid.Empty, so a caller can test them against Guid.Empty to see
        /// whether they were set.
        /// </summary>
        public Guid Id_Device { get; set; } = Guid.Empty;
        public Guid Id_Employees { get; set; } = Guid.Empty;
        /// <summary>
        /// Every int below defaults to 0, and the class puts no range on any of them; any limit on
        /// their values comes from the code that fills them.
        /// </summary>
        public int DoorsInBio { get; set; } = 0;
        public int Privilege { get; set; } = 0;
        public int HasPassword { get; set; } = 0;
        public int HasCard { get; set; } = 0;
        public int HasFingerPrint { get; set; } = 0;
        public int HasFace { get; set; } = 0;
        public int HasPalm { get; set; } = 0;
        public int Enable { get; set; } = 0;
        public int Number { get; set; } = 0;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
