/*
 * Holds one MovimentsLogs row: an access event for an employee at a Date, with split Day, Month,
 * Year, an AccessMethod code and device, door and direction ids.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MovimentsLogs")]
    public class MovimentLogDto 
    {
        [Key]
        public Guid IdMovimentsLogs { get; set; } = Guid.NewGuid();

        /// <summary>
        /// These ids default to fresh random Guids rather than Guid.Empty, so each starts as a
        /// random value until assigned.
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.NewGuid();

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        public Int32 Day { get; set; } = 0;

        public Int32 Month { get; set; } = 0;

        public Int32 Year { get; set; } = 0;

        public Int32 AccessMethod { get; set; } = 0;

        public Guid IdDevice { get; set; } = Guid.NewGuid();

        public Guid IdDoor { get; set; } = Guid.NewGuid();

        public Guid IdMovimentsDirection { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
