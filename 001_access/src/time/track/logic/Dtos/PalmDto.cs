/*
 * Holds one Palm row: a template string at a given Index for an employee id.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Palm")]
    public class PalmDto 
    {
        [Key]
        public Guid IdPalm { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.Empty;

        /// <summary>
        /// Index starts at 0 and Template as an empty string, so a new entry carries no template.
        /// </summary>
        public Int32 Index { get; set; } = 0;

        public String Template { get; set; } = "";

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
