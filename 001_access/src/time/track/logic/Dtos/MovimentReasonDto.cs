/*
 * Holds one MovimentsReasons row: a named reason with a fresh Guid key and creation, update and
 * deletion timestamps.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MovimentsReasons")]
    public class MovimentReasonDto 
    {
        [Key]
        public Guid IdMovimentsReasons { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = String.Empty;

        /// <summary>
        /// Set from the local clock when the object is built.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
