/*
 * Holds one HoursPackageRealTimeResume row: a Total per employee and type id for a Year and Month
 * pair, with its key and timestamps.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackageRealTimeResume")]
    public class HourPackageRealTimeResumeDto 
    {
        [Key]
        public Guid IdHoursPackageRealResume { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public Guid IdType { get; set; } = Guid.Empty;

        public Int32 Total { get; set; } = 0;

        /// <summary>
        /// Year and Month stay 0 until assigned, which no real calendar month uses.
        /// </summary>
        public Int32 Year { get; set; } = 0;

        public Int32 Month { get; set; } = 0;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
