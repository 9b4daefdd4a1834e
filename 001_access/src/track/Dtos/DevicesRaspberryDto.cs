/*
 * Carries one device's name, path and serial number, plus the last number read, its read time and
 * an integer API result.
 */
using System;
using System.Text.Json.Serialization;

namespace track.Dtos
{
    public class DevicesRaspberryDto
    {
        public string Name { get; set; }
        public string DevicePath { get; set; }
        public string SerialNumber { get; set; }
        public string readedNumber { get; set; }
        public DateTime readedDate { get; set; }
        public int APIResult { get; set; }
    }
}
