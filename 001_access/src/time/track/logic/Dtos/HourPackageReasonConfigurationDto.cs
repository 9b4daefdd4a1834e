/*
 * Holds one HoursPackageReasonsConfigurations row linking a reason id to a NumberMinutes value.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("HoursPackageReasonsConfigurations")]
    public class HourPackageReasonConfigurationDto 
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Guid.Empty marks the reason as not yet assigned; NumberMinutes likewise starts at 0.
        /// </summary>
        public Guid IdReasons { get; set; } = Guid.Empty;

        public Int32 NumberMinutes { get; set; } = 0;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
