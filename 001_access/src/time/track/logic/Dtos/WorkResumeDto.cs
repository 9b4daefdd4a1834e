/*
 * Holds one row of work data for one employee and day, with the day, month and year kept as
 * separate integers, plus a child row type for single extra-hour intervals linked back through
 * IdWorkResume. Most durations are stored as DateTime values laid on the base date from
 * SharedUtils.GetMinimunDate. [NotMapped] TimeSpan properties convert them for calculation without
 * adding columns. Two conversions are used: one reads only the time of day, the other also turns
 * elapsed days into hours so totals above 24 hours survive. The TimeSpan setters reset a negative
 * input to the start of the day instead of storing it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("WorkResume")]
    public class WorkResumeDto
    {
        /// <summary>
        /// A new Guid is generated per instance, so a new object already has a unique key before it
        /// is saved.
        /// </summary>
        [Key]
        public Guid IdWorkResume { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Empty;
        public int Day { get; set; } = 1;
        public int Month { get; set; } = 1;
        public int Year { get; set; } = 2000;
        public Guid IdWorkInformation { get; set; } = Oids.idWorkInformationDefault;
        public bool IsOnVacancies { get; set; } = false;
        public bool IsOnAbsences { get; set; } = false;
        public Guid IdSchedule { get; set; } = Oids.idSchedules;
        public bool ChangedSchedule { get; set; } = false;
        public bool Isento { get; set; } = false;
        /// <summary>
        /// A duration stored as a time of day; its date part starts as the base date, and the
        /// TimeSpan setter below keeps whatever date is already stored.
        /// </summary>
        public DateTime MinWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Time-of-day view: the getter drops the date, so it reads back only spans from zero up to
        /// just under 24 hours. The setter adds the span to the stored date, so setting 25 hours
        /// moves the date forward one day and reads back as 1 hour.
        /// </summary>
        [NotMapped]
        public TimeSpan MinWorkHoursTimeSpan
        {
            get { return MinWorkHours.TimeOfDay; }
            set
            {
                // A negative span is not stored; the value resets to midnight of the stored date,
                // which reads back as zero.
                MinWorkHours = value < TimeSpan.Zero ? MinWorkHours.Date : MinWorkHours.Date.Add(value);
            }
        }

        /// <summary>
        /// Stored as base date plus duration so the value can exceed one day; read it through
        /// EfectiveWorkHoursTimeSpan rather than TimeOfDay.
        /// </summary>
        public DateTime EfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan EfectiveWorkHoursTimeSpan
        {
            get
            {
                // Turns elapsed days back into hours. When the base date is midnight on 1 January,
                // 30 hours is stored as 2 January 06:00; DayOfYear 2 gives 1 day, and 1 × 24 + 6 =
                // 30 hours. Milliseconds are dropped, and because the count uses DayOfYear it
                // holds only within the base date's calendar year.
                int days = EfectiveWorkHours.DayOfYear - 1;
                int totalHours = (days * 24) + EfectiveWorkHours.Hour;
                return new TimeSpan(totalHours, EfectiveWorkHours.Minute, EfectiveWorkHours.Second);
            }
            set
            {
                // Unlike the time-of-day setters, this one always rebuilds from the base date and
                // discards the previous date part. A negative input collapses to the base date
                // itself, which reads back as zero.
                EfectiveWorkHours = value < TimeSpan.Zero ? SharedUtils.GetMinimunDate() : SharedUtils.GetMinimunDate().Add(value);
            }
        }

        /// <summary>
        /// Uses the same day-aware base-plus-duration encoding as EfectiveWorkHours, so extra-hour
        /// totals above 24 hours are kept.
        /// </summary>
        public DateTime ExtraHours { get; set; } = SharedUtils.GetMinimunDate();

        [NotMapped]
        public TimeSpan ExtraHoursTimeSpan
        {
            get
            {
                int days = ExtraHours.DayOfYear - 1;
                int totalHours = (days * 24) + ExtraHours.Hour;
                return new TimeSpan(totalHours, ExtraHours.Minute, ExtraHours.Second);
            }
            set
            {
                ExtraHours = value < TimeSpan.Zero ? SharedUtils.GetMinimunDate() : SharedUtils.GetMinimunDate().Add(value);
            }
        }

        public string Comments { get; set; } = string.Empty;
        public bool Late { get; set; } = false;
        public bool Fault { get; set; } = false;
        /// <summary>
        /// A full calendar date held separately from the Day, Month and Year integers; this class
        /// does not keep the two forms in step.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime LateTime { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan LateTimeTimeSpan
        {
            get { return LateTime.TimeOfDay; }
            set
            {
                LateTime = value < TimeSpan.Zero ? LateTime.Date : LateTime.Date.Add(value);
            }
        }
        public bool NotTratedExceptions { get; set; } = false;
        public DateTime ExpectedBreakHours { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan ExpectedBreakHoursTimeSpan
        {
            get { return ExpectedBreakHours.TimeOfDay; }
            set
            {
                ExpectedBreakHours = value < TimeSpan.Zero ? ExpectedBreakHours.Date : ExpectedBreakHours.Date.Add(value);
            }
        }

        public DateTime BreakHours { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan BreakHoursTimeSpan
        {
            get { return BreakHours.TimeOfDay; }
            set
            {
                BreakHours = value < TimeSpan.Zero ? BreakHours.Date : BreakHours.Date.Add(value);
            }
        }

        /// <summary>
        /// Absence is held as two integers rather than a DateTime. Nothing here limits
        /// AbsenceMinutes to below 60 or builds a TimeSpan from the pair.
        /// </summary>
        public int AbsenceHours { get; set; } = 0;
        public int AbsenceMinutes { get; set; } = 0;
        public bool RemoveBreakHour { get; set; } = false;
        public int AppLevel { get; set; } = 0;
        public int ScaleDayHasErrors { get; set; } = 0;
        public string ValidationObs { get; set; } = string.Empty;
        public bool Closed { get; set; } = false;
        /// <summary>
        /// Defaults to true, whereas each WorkResumeExtraHourDto starts with ExtraHoursApproved
        /// false. The two property names are spelled differently, which matters when mapping values
        /// between them.
        /// </summary>
        public bool ExtraHoursAproved { get; set; } = true;
        public string Compensation { get; set; } = string.Empty;
        public string Fundament { get; set; } = string.Empty;
        public DateTime FullEfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// This is the third property that uses the day-aware conversion. It has the same base-date
        /// condition and drops milliseconds, like EfectiveWorkHoursTimeSpan.
        /// </summary>
        [NotMapped]
        public TimeSpan FullEfectiveWorkHoursTimeSpan
        {
            get
            {
                int days = FullEfectiveWorkHours.DayOfYear - 1;
                int totalHours = (days * 24) + FullEfectiveWorkHours.Hour;
                return new TimeSpan(totalHours, FullEfectiveWorkHours.Minute, FullEfectiveWorkHours.Second);
            }
            set
            {
                FullEfectiveWorkHours = value < TimeSpan.Zero ? SharedUtils.GetMinimunDate() : SharedUtils.GetMinimunDate().Add(value);
            }
        }

        public DateTime HoursPackage { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M1 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M2 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M3 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M4 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M5 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M6 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M7 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M8 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M9 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime M10 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraDiurnal { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan ExtraDiurnalTimeSpan
        {
            get { return ExtraDiurnal.TimeOfDay; }
            set
            {
                ExtraDiurnal = value < TimeSpan.Zero ? ExtraDiurnal.Date : ExtraDiurnal.Date.Add(value);
            }
        }

        /// <summary>
        /// Only the end of this interval has a TimeSpan wrapper; ExtraStart, ExtraNightStart and
        /// ExtraNightEnd must be read and written as DateTime values.
        /// </summary>
        public DateTime ExtraStart { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraEnd { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan ExtraEndTimeSpan
        {
            get { return ExtraEnd.TimeOfDay; }
            set
            {
                ExtraEnd = value < TimeSpan.Zero ? ExtraEnd.Date : ExtraEnd.Date.Add(value);
            }
        }

        public DateTime ExtraNight { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan ExtraNightTimeSpan
        {
            get { return ExtraNight.TimeOfDay; }
            set
            {
                ExtraNight = value < TimeSpan.Zero ? ExtraNight.Date : ExtraNight.Date.Add(value);
            }
        }

        public DateTime ExtraNightStart { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraNightEnd { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime WeeklyComplementaryBreakUntil8h { get; set; } = SharedUtils.GetMinimunDate();

        [NotMapped]
        public TimeSpan WeeklyComplementaryBreakUntil8hTimeSpan
        {
            get { return WeeklyComplementaryBreakUntil8h.TimeOfDay; }
            set
            {
                WeeklyComplementaryBreakUntil8h = value < TimeSpan.Zero ? WeeklyComplementaryBreakUntil8h.Date : WeeklyComplementaryBreakUntil8h.Date.Add(value);
            }
        }

        public DateTime WeeklyComplementaryBreakAfter8h { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan WeeklyComplementaryBreakAfter8hTimeSpan
        {
            get { return WeeklyComplementaryBreakAfter8h.TimeOfDay; }
            set
            {
                WeeklyComplementaryBreakAfter8h = value < TimeSpan.Zero ? WeeklyComplementaryBreakAfter8h.Date : WeeklyComplementaryBreakAfter8h.Date.Add(value);
            }
        }

        public DateTime HolidayUntil8h { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan HolidayUntil8hTimeSpan
        {
            get { return HolidayUntil8h.TimeOfDay; }
            set
            {
                HolidayUntil8h = value < TimeSpan.Zero ? HolidayUntil8h.Date : HolidayUntil8h.Date.Add(value);
            }
        }
        public DateTime HolidayAfter8h { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan HolidayAfter8hTimeSpan
        {
            get { return HolidayAfter8h.TimeOfDay; }
            set
            {
                HolidayAfter8h = value < TimeSpan.Zero ? HolidayAfter8h.Date : HolidayAfter8h.Date.Add(value);
            }
        }
        public DateTime CompensatoryBreak { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// An integer seconds value stored beside CompensatoryBreak; this class does not derive
        /// either value from the other.
        /// </summary>
        public int CompensatoryBreakSeconds { get; set; } = 0;
        public DateTime WeeklyRequiredBreakUntil8h { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime WeeklyRequiredBreakAfter8h { get; set; } = SharedUtils.GetMinimunDate();
        public int Meal { get; set; } = 0;
        public int IsPackageHoursDay { get; set; } = 0;
        public int HasExceptions { get; set; } = 0;
        public string ExtraHoursToDisplay { get; set; } = string.Empty;
        public string TextColor { get; set; } = string.Empty;
        public string BackColor { get; set; } = string.Empty;
        public string AbsenceDescription { get; set; } = string.Empty;
        public string AbsenceDescriptionDetails { get; set; } = string.Empty;
        public string AbsenceDescriptionCode { get; set; } = string.Empty;
        public string AbsenceDescriptionOnlyName { get; set; } = string.Empty;
        public DateTime StartOfDay { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EndOfDay { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime NightWork { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan NightWorkTimeSpan
        {
            get { return NightWork.TimeOfDay; }
            set
            {
                NightWork = value < TimeSpan.Zero ? NightWork.Date : NightWork.Date.Add(value);
            }
        }

        /// <summary>
        /// A flag stored next to the ExtraHoursOriginalValue and ExtraHoursManualValue columns
        /// below; this class only holds them and makes no choice between them.
        /// </summary>
        public bool ExtraHoursManual { get; set; } = false;
        public DateTime ExtraHoursOriginalValue { get; set; } = SharedUtils.GetMinimunDate();

        [NotMapped]
        public TimeSpan ExtraHoursOriginalValueTimeSpan
        {
            get { return ExtraHoursOriginalValue.TimeOfDay; }
            set
            {
                ExtraHoursOriginalValue = value < TimeSpan.Zero ? ExtraHoursOriginalValue.Date : ExtraHoursOriginalValue.Date.Add(value);
            }
        }

        public DateTime ExtraHoursManualValue { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan ExtraHoursManualValueTimeSpan
        {
            get { return ExtraHoursManualValue.TimeOfDay; }
            set
            {
                ExtraHoursManualValue = value < TimeSpan.Zero ? ExtraHoursManualValue.Date : ExtraHoursManualValue.Date.Add(value);
            }
        }
        public bool HasMovementsToApprove { get; set; } = false;
        public bool HasAbsencesToApprove { get; set; } = false;
        public bool HasVacationsToApprove { get; set; } = false;
        public bool HasHoursPackageToApprove { get; set; } = false;
        public bool IsHoliday { get; set; } = false;
        public bool EfectiveWorkHoursManual { get; set; } = false;
        public DateTime EfectiveWorkHoursManualValue { get; set; } = SharedUtils.GetMinimunDate();
        [NotMapped]
        public TimeSpan EfectiveWorkHoursManualValueTimeSpan
        {
            get { return EfectiveWorkHoursManualValue.TimeOfDay; }
            set
            {
                EfectiveWorkHoursManualValue = value < TimeSpan.Zero ? EfectiveWorkHoursManualValue.Date : EfectiveWorkHoursManualValue.Date.Add(value);
            }
        }
        public bool DriveHour { get; set; } = false;
        public bool ValidatedForExport { get; set; } = false;
        public bool ClosedToEmployees { get; set; } = false;
        public string Observations { get; set; } = string.Empty;
        public DateTime? UpdatedAt { get; set; } = null;
        /// <summary>
        /// Stamped with local time when the object is constructed, not when it is saved; UpdatedAt
        /// and DeletedAt start null.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? DeletedAt { get; set; } = null;
        /// <summary>
        /// Kept only in memory because of [NotMapped], so it is not persisted and is false on every
        /// new instance.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; } = false;
        /// <summary>
        /// A plain in-memory TimeSpan with no DateTime behind it, unlike the other TimeSpan
        /// properties; it is excluded from persistence and starts at zero.
        /// </summary>
        [NotMapped]
        public TimeSpan BreakHoursToRemoveTimeSpan { get; set; } = TimeSpan.Zero;
    }

    /// <summary>
    /// Child row for one extra-hour interval. Its IdWorkResume stays Guid.Empty until it is set to
    /// the parent WorkResumeDto's key, and its ExtraHours has no TimeSpan wrapper.
    /// </summary>
    [TableName("WorkResumeExtraHours")]
    public class WorkResumeExtraHourDto
    {
        [Key]
        public Guid IdWorkResumeExtraHours { get; set; } = Guid.NewGuid();
        public Guid IdWorkResume { get; set; } = Guid.Empty;
        public DateTime ExtraStart { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraEnd { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExtraHours { get; set; } = SharedUtils.GetMinimunDate();
        public bool ExtraHoursApproved { get; set; } = false;
        public string ValidationObs { get; set; } = "";
        public string Compensation { get; set; } = "";
        public string Fundament { get; set; } = "";
        public DateTime? UpdatedAt { get; set; } = null;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? DeletedAt { get; set; } = null;
    }
}
