/*
 * Holds one Parameters row: a named setting with its current Value and a DefaultValue, both kept
 * as text.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Parameters")]
    public class ParameterDto 
    {
        [Key]
        public Guid IdParameters { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = string.Empty;

        /// <summary>
        /// Every string here starts empty, so parsing a value into another type is left to the
        /// caller.
        /// </summary>
        public String Value { get; set; } = string.Empty;

        public String DefaultValue { get; set; } = string.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
