/*
 * Stores a schedule's settings, most of them held as DateTime values: entry and exit hours with
 * their windows, minimum daily, weekly and monthly work hours, two fixed periods, colors, ordering
 * and enable flags. A second group of NotMapped properties holds values that live only in memory.
 * These include dated copies of the hours, expected work time, breaks, and the employee and date
 * in use. MinutesMinWeekWorkHours is the only computed member; it turns a DateTime into a count of
 * minutes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Representa un horario definido por el usuario
    /// </summary>
    [TableName("Schedules")]
    public class ScheduleDto
    {
        [Key]
        public Guid IdSchedules { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Hours are kept as DateTime values starting at SharedUtils.GetMinimunDate().
        /// MinutesMinWeekWorkHours below shows that MinWeekWorkHours uses its Day part as well as
        /// its time of day.
        /// </summary>
        public DateTime MinWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public bool Isento { get; set; } = false;
        public bool ScaleSchedule { get; set; } = false;
        /// <summary>
        /// Color and TextColor hold color names as strings, defaulting to "White" and "Black".
        /// </summary>
        public string Color { get; set; } = "White";
        /// <summary>
        /// Both employee count limits start at 1.
        /// </summary>
        public int MinEmpQuant { get; set; } = 1;
        public int MaxEmpQuant { get; set; } = 1;
        public string Abbreviation { get; set; } = string.Empty;
        public string TextColor { get; set; } = "Black";
        public bool IgnoreBreakHours { get; set; } = false;        
        public bool WeekSchedule { get; set; } = false;
        public DateTime MinWeekWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public int ScheduleOrder { get; set; } = 0;
        public DateTime HourToChangeDay { get; set; } = SharedUtils.GetMinimunDate();
        public bool StartPreviousDay { get; set; } = false;
        public string Code {get; set;} = string.Empty;
        public DateTime IsentoBreakTime { get; set; } = SharedUtils.GetMinimunDate();
        public bool Fixed1 { get; set; } = false;
        public DateTime FixedStart1 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStop1 { get; set; } = SharedUtils.GetMinimunDate();
        public bool Fixed2 { get; set; } = false;
        public DateTime FixedStart2 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStop2 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime NotDiscountBreakIfWorkLessThan { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Among the stored booleans, only AvailableToAllDepartments and Enabled start true; all
        /// others start false.
        /// </summary>
        public bool AvailableToAllDepartments { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool WeeklyComplementaryBreak { get; set; } = false;
        public bool WeeklyRequiredBreak { get; set; } = false;
        public DateTime ToleranceWeekIsento { get; set; } = SharedUtils.GetMinimunDate();
        public bool MonthIsento { get; set; } = false;
        public DateTime MinMonthWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ToleranceMonthIsento { get; set; } = SharedUtils.GetMinimunDate();
        public bool CountAsNightHours { get; set; } = false;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }


        /// <summary>
        /// The NotMapped properties from here on are kept out of the data mapping. They have no
        /// initializers, so they start as DateTime.MinValue, TimeSpan.Zero, 0, false or null, and
        /// readers cannot assume they were filled in.
        /// </summary>
        [NotMapped]
        public DateTime StartOfDay { get; set; }
        [NotMapped]
        public DateTime EndOfDay { get; set; }
        [NotMapped]
        public DateTime EntryHourDate { get; set; }
        [NotMapped]
        public DateTime ExitHourDate { get; set; }
        [NotMapped]
        public DateTime StartEntryHourDate { get; set; }
        [NotMapped]
        public DateTime StopEntryHourDate { get; set; }        
        [NotMapped]
        public DateTime StartExitHourDate { get; set; }
        [NotMapped]
        public DateTime StopExitHourDate { get; set; }
        [NotMapped]
        public DateTime FixedStart1Date { get; set; }
        [NotMapped]
        public DateTime FixedStop1Date { get; set; }
        [NotMapped]
        public DateTime FixedStart2Date { get; set; }
        [NotMapped]
        public DateTime FixedStop2Date { get; set; }
        /// <summary>
        /// These TimeSpan values sit beside the DateTime settings, and nothing in this class fills
        /// them.
        /// </summary>
        [NotMapped]
        public TimeSpan TsExpectedWorkHours { get; set; }
        [NotMapped]
        public TimeSpan TsIsentoBreakTime { get; set; }
        /// <summary>
        /// Converts MinWeekWorkHours to minutes by counting each day past the first as 1440 minutes
        /// and adding the time of day. Month and year are ignored, so the day of the month caps the
        /// total.
        /// </summary>
        [NotMapped]
        public double MinutesMinWeekWorkHours {
            get
            {
                // Day 2 at 16:00 gives 1 * 1440 + 960 = 2400 minutes (40 hours); day 1 at 08:30
                // gives 0 + 510 = 510.
                return ((MinWeekWorkHours.Day - 1) * 24 * 60) + MinWeekWorkHours.TimeOfDay.TotalMinutes;
            }
        }
        [NotMapped]
        public int NotDiscountBreakIfWorkLessThanMinutes { get; set; }

        /// <summary>
        /// BreaksList is null until assigned, so iterating it on a fresh object throws.
        /// </summary>
        [NotMapped]
        public List<BreakDto> BreaksList { get; set; }

        [NotMapped]
        public Guid IdEmployees { get; set; }

        /// <summary>
        /// Date and IdEmployees here exist only in memory, separate from any stored column.
        /// </summary>
        [NotMapped]
        public DateTime Date { get; set; }

        [NotMapped]
        public bool IsEmpty { get; set; }

        [NotMapped]
        public bool EmployeeHasSchedule { get; set; }

        [NotMapped]
        public bool ChangedSchedule { get; set; }

        [NotMapped]
        public bool SchoolSchedule { get; set; }
    }
}
