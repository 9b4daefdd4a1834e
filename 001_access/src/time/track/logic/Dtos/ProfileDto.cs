/*
 * Holds one Profile row: name, description, code, a WorkType text, flags for availability to all
 * departments and for being enabled, plus an IsNew marker that is not stored.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Profile")]
    public class ProfileDto 
    {
        [Key]
        public Guid IdProfile { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = string.Empty;

        public String Description { get; set; } = string.Empty;

        /// <summary>
        /// A new profile defaults to the text "Full-Time" and starts enabled and available to all
        /// departments.
        /// </summary>
        public String WorkType { get; set; } = "Full-Time";

        public String Code { get; set; } = string.Empty;

        public Boolean AvailableToAllDepartments { get; set; } = true;

        public Boolean Enabled { get; set; } = true;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;


        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Boolean IsNew { get; set; } = false;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
