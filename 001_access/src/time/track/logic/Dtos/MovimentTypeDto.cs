/*
 * Holds one MovimentsType row: a name and description under a fresh Guid key, with timestamps.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MovimentsType")]
    public class MovimentTypeDto 
    {
        [Key]
        public Guid IdMovimentsType { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = String.Empty;

        /// <summary>
        /// Both text fields start as String.Empty, never null.
        /// </summary>
        public String Description { get; set; } = String.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
