/*
 * Holds one NewsType row: a name under a fresh Guid key, with creation, update and deletion
 * timestamps.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("NewsType")]
    public class NewTypeDto 
    {
        [Key]
        public Guid IdNewsType { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = "";

        /// <summary>
        /// Taken from the local clock when the object is built.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
