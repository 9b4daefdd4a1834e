/*
 * Holds one Nationality row: a name under a Guid key.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Nationality")]
    public class NationalityDto 
    {
        [Key]
        public Guid? IdNationality { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = String.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
