/*
 * Holds one employee's time-tracking parameters as plain settable properties: which movement
 * channels are allowed, how many movements a day are expected, a night-shift window for extra
 * hours, and the limits, percentages and day choices for the hours package. It has no behaviour or
 * validation, so bools start false, ints zero and strings null until a caller sets them.
 */
using System;

namespace time.track.logic.Dtos
{
    public class EmployeeParameterSettings
    {
         public bool MandatoryToMake2Movements { get; set; }
    public bool MandatoryToMake4Movements { get; set; }
    /// <summary>
    /// Both night-shift bounds are full DateTime values; nothing here ties them to one date or
    /// checks that the start comes before the end.
    /// </summary>
    public DateTime ExtraHourNightShift { get; set; }
    public DateTime ExtraHourNightShiftEnd { get; set; }
    public bool DifferentTypeExtraHours { get; set; }
    public bool DifferentParameters { get; set; }
    public bool DifferentPackageHoursConfigurations { get; set; }
    public int MinExtraHoursToExport { get; set; }
    public bool AllowMobileMovement { get; set; }
    public bool AllowPortalMovement { get; set; }
    public bool AllowTeleworkMovement { get; set; }
    public bool AllowDrag { get; set; }
    public bool NotAllowRemoveSendPosition { get; set; }
    public bool NeedToSendDetails { get; set; }
    /// <summary>
    /// Kept as free text; no offset format is parsed or enforced here.
    /// </summary>
    public string GmtTime { get; set; }
    public bool RequiredApprovalMovementsOutsideSchedule { get; set; }
    public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
    public bool AllowOfflineMovements { get; set; }
    public bool SendDriveStatus { get; set; }
    public bool MandatoryChooseTask { get; set; }
    /// <summary>
    /// These three flags are independent, so nothing stops more than one of them being true at
    /// once.
    /// </summary>
    public bool OneMoveADay { get; set; }
    public bool TwoMovesADay { get; set; }
    public bool FourMovesADay { get; set; }
    public bool NotShowMap { get; set; }
    public bool HoursPackage { get; set; }
    public bool HoursPackageAutomaticallyApproved { get; set; }
    public bool HoursPackageNegativeValues { get; set; }
    /// <summary>
    /// Day choices are stored as strings with no format imposed by this type.
    /// </summary>
    public string HourPackageDayToUse { get; set; }
    public string HourPackageDayToUseNegative { get; set; }
    public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; }
    public bool HourPackageUseAutomaticallyAbsences { get; set; }
    public bool HourPackageUseAutomaticallyDelays { get; set; }
    public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; }
    /// <summary>
    /// Minute limits are plain ints with no range check, so negative or zero values are kept as
    /// given.
    /// </summary>
    public int HourPackageMaxDayMinutes { get; set; }
    public int HourPackageMaxMonthMinutes { get; set; }
    public int HourPackageMaxMonthPass { get; set; }
    public int HourPackageMinDayMinutes { get; set; }
    public bool HourPackageFullDayHoliday { get; set; }
    public bool HourPackageNotCountNightWork { get; set; }
    public int HourPackageFirstToExtraHours { get; set; }
    public int HourPackageFirstToPackageHours { get; set; }
    /// <summary>
    /// Percentages are whole numbers; nothing caps them at 100.
    /// </summary>
    public int HoursPackagePercent { get; set; }
    public int HourPackageMaxQuarterPass { get; set; }
    public int HourPackageMaxDayMinutesNegative { get; set; }
    public int HourPackageMaxMonthMinutesNegative { get; set; }
    public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
    public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
    public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; }
    public int HourPackageFirstHourPercentage { get; set; }
    public int HourPackageSecondHourPercentage { get; set; }
    public int HourPackageThirdHourPercentage { get; set; }
    public int HourPackageSaturdayPercentage { get; set; }
    public int HourPackageSundayPercentage { get; set; }
    public int HourPackageHolidayPercentage { get; set; }
    public bool HourPackageNeedEmployeeJustification { get; set; }
    public int HourPackageHolidayFixedValue { get; set; }
    public int HourPackageHolidayMinTimeToUseFixedValue { get; set; }
    public bool PackageHourDay { get; set; }
    /// <summary>
    /// Only stored here; no zone check is made by this type.
    /// </summary>
    public bool NeedToBeInZoneForMovimentsBeAccepted { get; set; }
}
}
