/*
 * Holds one News row: a name and description of a news type id, with a Start and Stop date.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("News")]
    public class NewDto 
    {
        [Key]
        public Guid IdNews { get; set; } = Guid.NewGuid();

        public Guid IdNewsType { get; set; } = Guid.Empty;

        public String Name { get; set; } = "";

        public String Description { get; set; } = "";

        /// <summary>
        /// Start and Stop both begin at SharedUtils.GetMinimunDate() until assigned.
        /// </summary>
        public DateTime Start { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime Stop { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
