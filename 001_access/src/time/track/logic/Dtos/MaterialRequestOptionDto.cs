/*
 * Holds one MaterialRequestOptions row: a named option with an Enable flag, keyed by a fresh Guid
 * per instance.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MaterialRequestOptions")]
    public class MaterialRequestOptionDto 
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = "";

        /// <summary>
        /// New options start disabled until Enable is set to true.
        /// </summary>
        public Boolean Enable { get; set; } = false;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
