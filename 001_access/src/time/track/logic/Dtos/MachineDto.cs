/*
 * Holds one Machines row: codes, names, device and card details, an icon both by name and as raw
 * bytes, and a flag for working without an employee.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Machines")]
    public class MachineDto 
    {
        [Key]
        public Guid IdMachines { get; set; } = Guid.NewGuid();

        public String Code { get; set; } = "";

        public String Name { get; set; } = "";

        /// <summary>
        /// Price is kept as text, not a number, so any parsing is up to the caller.
        /// </summary>
        public String Price { get; set; } = "";

        public Int32 Active { get; set; } = 0;

        public String NameDevice { get; set; } = "";

        public String Card { get; set; } = "";

        public String SerialNumber { get; set; } = "";

        public String IconName { get; set; } = "";

        /// <summary>
        /// Starts as an empty array, not null.
        /// </summary>
        public Byte[] IconBytes { get; set; } = new byte[0];

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public Boolean CanWorkWithoutEmployee { get; set; } = true;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
