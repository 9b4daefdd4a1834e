/*
 * Holds one MonthSchedules row: for an employee, a Year and Month, entry and exit dates, and one
 * Guid per day of the month in Day1 through Day31, along with month data type, user and status
 * ids.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MonthSchedules")]
    public class MonthScheduleDto 
    {
        [Key]
        public Guid IdMonthSchedules { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Year and Month start at 1, the smallest values DateTime accepts, so building a date from
        /// a fresh instance does not throw.
        /// </summary>
        public Int32 Year { get; set; } = 1;

        public Int32 Month { get; set; } = 1;

        /// <summary>
        /// Every Guid reference here defaults to a fresh random value rather than Guid.Empty, so an
        /// unassigned reference cannot be told apart from a real one by comparing with Guid.Empty.
        /// </summary>
        public Guid IdMonthDataType { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.NewGuid();

        public DateTime EntryDate { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime ExitDate { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Thirty-one fixed slots cover the longest month; for a 30-day month such as April, Day31
        /// has no matching date, and for February in a non-leap year Day29 to Day31 have none.
        /// </summary>
        public Guid Day1 { get; set; } = Guid.NewGuid();

        public Guid Day2 { get; set; } = Guid.NewGuid();

        public Guid Day3 { get; set; } = Guid.NewGuid();

        public Guid Day4 { get; set; } = Guid.NewGuid();

        public Guid Day5 { get; set; } = Guid.NewGuid();

        public Guid Day6 { get; set; } = Guid.NewGuid();

        public Guid Day7 { get; set; } = Guid.NewGuid();

        public Guid Day8 { get; set; } = Guid.NewGuid();

        public Guid Day9 { get; set; } = Guid.NewGuid();

        public Guid Day10 { get; set; } = Guid.NewGuid();

        public Guid Day11 { get; set; } = Guid.NewGuid();

        public Guid Day12 { get; set; } = Guid.NewGuid();

        public Guid Day13 { get; set; } = Guid.NewGuid();

        public Guid Day14 { get; set; } = Guid.NewGuid();

        public Guid Day15 { get; set; } = Guid.NewGuid();

        public Guid Day16 { get; set; } = Guid.NewGuid();

        public Guid Day17 { get; set; } = Guid.NewGuid();

        public Guid Day18 { get; set; } = Guid.NewGuid();

        public Guid Day19 { get; set; } = Guid.NewGuid();

        public Guid Day20 { get; set; } = Guid.NewGuid();

        public Guid Day21 { get; set; } = Guid.NewGuid();

        public Guid Day22 { get; set; } = Guid.NewGuid();

        public Guid Day23 { get; set; } = Guid.NewGuid();

        public Guid Day24 { get; set; } = Guid.NewGuid();

        public Guid Day25 { get; set; } = Guid.NewGuid();

        public Guid Day26 { get; set; } = Guid.NewGuid();

        public Guid Day27 { get; set; } = Guid.NewGuid();

        public Guid Day28 { get; set; } = Guid.NewGuid();

        public Guid Day29 { get; set; } = Guid.NewGuid();

        public Guid Day30 { get; set; } = Guid.NewGuid();

        public Guid Day31 { get; set; } = Guid.NewGuid();

        public Guid IdUsers { get; set; } = Guid.NewGuid();

        public Guid IdScalesStatus { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
