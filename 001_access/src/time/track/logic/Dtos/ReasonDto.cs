/*
 * Describes a reason record: its display text and code, colors kept as strings, duration limits,
 * many 0/1 integer and boolean switches, approval settings and timestamps. Four Color properties
 * wrap the string color fields through SharedUtils conversions. They read and write those strings
 * directly and hold nothing of their own, so the strings are the only stored and serialized form
 * of each color.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Newtonsoft.Json;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Reasons")]
    public class ReasonDto
    {
        [Key]
        public Guid IdReasons { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Abbreviation { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Code defaults to the string "1", not to an empty string.
        /// </summary>
        public string Code { get; set; } = "1";
        /// <summary>
        /// Colors are kept as names such as "White"; the AsColor properties below convert them on
        /// every access.
        /// </summary>
        public string BackColor { get; set; } = "White";
        public string TextColor { get; set; } = "Blue";
        public int MinDuration { get; set; } = 0;
        public int MaxDuration { get; set; } = 0;
        /// <summary>
        /// Of the integer settings, only WorkDays and AddToEffectiveHours start at 1; every other
        /// one starts at 0.
        /// </summary>
        public int WorkDays { get; set; } = 1;
        public int CalendarDays { get; set; } = 0;
        public int NeedContingent { get; set; } = 0;
        public int CountAbsenteeism { get; set; } = 0;
        public int DiscountFromExpectedHours { get; set; } = 0;
        public int AdjustFixedPeriod { get; set; } = 0;
        public int SeparateFixedPeriod { get; set; } = 0;
        public int DiscountFromPackageHours { get; set; } = 0;
        public int AddToEffectiveHours { get; set; } = 1;
        public int DiscountFromVacations { get; set; } = 0;
        public int CountAsPresence { get; set; } = 0;
        public int CountToMealAllowance { get; set; } = 0;
        public bool DiscountFromSalary { get; set; } = false;
        public bool JustifiedAbsences { get; set; } = false;
        public bool DiscountMealAllowance { get; set; } = false;
        public bool CountBalanceReport { get; set; } = false;
        public bool DiscountBalanceReport { get; set; } = false;
        /// <summary>
        /// Among the boolean settings, only CountToEffectiveHours, IsExported and AllSuperiorLevels
        /// start true; the rest start false.
        /// </summary>
        public bool CountToEffectiveHours { get; set; } = true;
        public bool DiscountFromCompensatoryBreak { get; set; } = false;
        public bool IsExported { get; set; } = true;
        public int DiscountFromVacationsNextYear { get; set; } = 0;
        public int ShowInVacations { get; set; } = 0;
        public int BackColorYellowExportGerhup { get; set; } = 0;
        public int DifferentColorsWhenMovements { get; set; } = 0;
        /// <summary>
        /// This second color pair uses the same defaults as the main pair, "White" for the
        /// background and "Blue" for the text.
        /// </summary>
        public string BackColorWhenMovements { get; set; } = "White";
        public string TextColorWhenMovements { get; set; } = "Blue";
        public int AlertsWhenMovements { get; set; } = 0;
        public bool AllowEditHours { get; set; } = false;
        public bool StandardReason { get; set; } = false;
        public int NumberOfApprovalsRequired { get; set; } = 0;
        public bool AllSuperiorLevels { get; set; } = true;
        public string CustomApprovalLevels { get; set; } = string.Empty;
        public int MinDurationMinutes { get; set; } = 0;
        public int MaxDurationMinutes { get; set; } = 0;
        public bool GroupOnExport { get; set; } = false;
        public bool ExportedInDays {get; set;} = false;
        public bool DeleteVacationDay { get; set; } = false;
        public bool MandatoryAddJustificationDocument { get; set; } = false;

        public bool AbsenceTimeIsAddedToTheEffectiveHoursColumn { get; set; } = false;
        public bool AddAbsencesOnHolidaysIfHaveSchedule { get; set; } = false;
        public bool CountAsDayOff { get; set; } = false;




        /// <summary>
        /// CreatedAt takes the local clock when the object is built, not when it is stored;
        /// UpdatedAt and DeletedAt stay null until set.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// JsonIgnore and NotMapped keep this view out of JSON and out of the data mapping, so only
        /// BackColor is saved and serialized. The getter converts the string on every read, and the
        /// setter replaces BackColor, so a value set here goes through both conversions before it
        /// is read back.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public Color BackColorAsColor {
            get { return SharedUtils.ConvertToColor(BackColor); }
            set { BackColor = SharedUtils.ConvertToString(value); }
        }
        /// <summary>
        /// Same wrapper as above, over TextColor.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public Color TextColorAsColor {
            get { return SharedUtils.ConvertToColor(TextColor); }
            set { TextColor = SharedUtils.ConvertToString(value); }
        }

        /// <summary>
        /// Same wrapper, over BackColorWhenMovements.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public Color BackColorWhenMovementsAsColor {
            get { return SharedUtils.ConvertToColor(BackColorWhenMovements); }
            set { BackColorWhenMovements = SharedUtils.ConvertToString(value); }
        }
        /// <summary>
        /// Same wrapper, over TextColorWhenMovements.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public Color TextColorWhenMovementsAsColor {
            get { return SharedUtils.ConvertToColor(TextColorWhenMovements); }
            set { TextColorWhenMovements = SharedUtils.ConvertToString(value); }
        }
    }
}
