/*
 * Holds one MovimentSuggested row: a movement type id proposed for an employee at a Date, with
 * split Day, Month, Year and an exception id.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MovimentSuggested")]
    public class MovimentSuggestedDto 
    {
        [Key]
        public Guid IdMovimentSuggested { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Employee, type and exception ids start as random Guids, not Guid.Empty, until assigned.
        /// </summary>
        public Guid IdEmployee { get; set; } = Guid.NewGuid();

        public Int32 Day { get; set; } = 0;

        public Int32 Month { get; set; } = 0;

        public Int32 Year { get; set; } = 0;

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        public Guid MovimentType { get; set; } = Guid.NewGuid();

        public Guid IdException { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
