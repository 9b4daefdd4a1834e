/*
 * Holds one MovimentsFromDevice row: a raw event as received from a device id, with enroll number,
 * verify mode, in/out mode, work code, door and event fields all kept as text, plus the event date
 * and an Imported marker.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MovimentsFromDevice")]
    public class MovimentFromDeviceDto 
    {
        [Key]
        public Guid IdMovimentsFromDevice { get; set; } = Guid.NewGuid();

        public Guid IdDevices { get; set; } = Guid.Empty;

        public String DwEnrollNumber { get; set; } = "";

        public String DwVerifyMode { get; set; } = "";

        public String DwInOUTMode { get; set; } = "";

        public String DwWorkCode { get; set; } = "";

        public DateTime DwDate { get; set; } = SharedUtils.GetMinimunDate();

        public String DoorID { get; set; } = "";

        public String TnaEvent { get; set; } = "";

        public String EventType { get; set; } = "";

        /// <summary>
        /// An Int32 rather than a Boolean, starting at 0 for every new record.
        /// </summary>
        public Int32 Imported { get; set; } = 0;

        public String Description { get; set; } = "";

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
