/*
 * Holds one HoursPackageRealTime row: an NMinutes count for one employee, one type id and one
 * Date, with a key and CreatedAt set when the object is built.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackageRealTime")]
    public class HourPackageRealTimeDto 
    {
        [Key]
        public Guid IdHoursPackageRealTime { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public Guid IdType { get; set; } = Guid.Empty;

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        public Int32 NMinutes { get; set; } = 0;

        /// <summary>
        /// Local clock time at construction, not at save.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
