/*
 * Holds one ProfileDepartments row pairing a profile id with a department id.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("ProfileDepartments")]
    public class ProfileDepartmentDto 
    {
        [Key]
        public Guid IdProfileDepartments { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Both ids start as Guid.Empty, so a new link points at nothing until filled in.
        /// </summary>
        public Guid IdProfile { get; set; } = Guid.Empty;

        public Guid IdDepartment { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
