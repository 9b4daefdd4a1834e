/*
 * Holds the application's settings as one flat, mutable object. Every member is a public
 * auto-property with a getter and setter, and most have an initializer giving the value seen until
 * something assigns another. Nothing here loads, validates or saves the values, so ranges, formats
 * and combinations of settings are left to the code that fills and reads the object. The
 * initializers run in the parameterless constructor, so a caller or deserializer that creates an
 * instance and sets only some members leaves the others at these starting values.
 */
using System;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// No constructor is declared, so the default parameterless one runs the property initializers
    /// below. There is no other way to create an instance with different starting values.
    /// </summary>
    public class ParameterSettings
    {
        /// <summary>
        /// Kept as an int rather than a bool, like AuthenticationTryPermited below it, so any
        /// integer can be stored; which values mean what is left to the readers.
        /// </summary>
        public int VerifyDataBaseConnection { get; set; } = 0;
        public int AuthenticationTryPermited { get; set; } = 0;
        /// <summary>
        /// This and the following string properties through ManageIRS have no initializer and start
        /// as null. Every other string property in the class starts as an empty string or a fixed
        /// text, though any setter still accepts null.
        /// </summary>
        public string DefaultLookAndFeel { get; set; }
        public string CompanyLogo { get; set; } 
        public string CompanyName { get; set; }
        public string CompanyNIF { get; set; } 
        public string CompanyAddress { get; set; } 
        public string CompanyZipCode { get; set; } 
        public string CompanyCity { get; set; } 
        public string CompanyPhone { get; set; } 
        public string CompanyFax { get; set; } 
        public string CompanyCountry { get; set; } 
        public string CompanyEmail { get; set; } 
        public string ManageIRS { get; set; }
        /// <summary>
        /// Stored as an int despite the word Date in its name, so it holds a number, not a
        /// DateTime; it starts at 0.
        /// </summary>
        public int SyncDevicesDate { get; set; } = 0;
        /// <summary>
        /// Assigning false to a bool repeats its language default, so these initializers change
        /// nothing. Only the few booleans initialised to true, such as ToleranceCountToLateEntry
        /// and ShowBirthdayInformation, alter the starting state.
        /// </summary>
        public bool WebAccess { get; set; } = false;
        public bool DiscountExtraHoursOnWorkHours { get; set; } = false;
        public bool IgnoreHolidays { get; set; } = false;
        public bool AutomaticAnalyseMovs { get; set; } = false;
        public bool AutomaticOutOnDayEnd { get; set; } = false;
        public bool SundayFaultsFD { get; set; } = false;
        public bool GprsModule { get; set; } = false;
        public bool GenerateExceptionsOnExtraHours { get; set; } = false;
        public bool ScheduleEntryAndExitHourFixed { get; set; } = false;
        public bool HiddeExtraHoursOnDayWithSchedule { get; set; } = false;
        /// <summary>
        /// One of the few numeric settings that starts above zero; its unit is not fixed by this
        /// class and negative values are accepted.
        /// </summary>
        public int TimeBetweenMovs { get; set; } = 5;
        public int VacationsDays { get; set; } = 22;
        /// <summary>
        /// Starts as an empty string rather than null, unlike the company strings above, so string
        /// methods can be called on it before any assignment.
        /// </summary>
        public string VacationsCode { get; set; }="";
        /// <summary>
        /// A plain int with no range check, so values outside the valid TCP/UDP port range of 0 to
        /// 65535 are accepted here. It keeps its value whether or not GprsModule is on.
        /// </summary>
        public int GprsPort { get; set; } = 4368;
        public bool RoundExtraHours { get; set; } = false;
        /// <summary>
        /// RemoveLunchHour and RemoveLunchHourIsent are independent flags; nothing here stops both
        /// from being true together.
        /// </summary>
        public bool RemoveLunchHour { get; set; } = false;
        public bool RemoveLunchHourIsent { get; set; } = false;
        public bool CheckMovsOnInit { get; set; } = false;
        public bool AutomaticRecalcData { get; set; } = false;
        public bool ShowOnlyOneMovDay { get; set; } = false;
        /// <summary>
        /// Built with the year-month-day constructor, so the time of day is midnight and
        /// DateTimeKind is Unspecified. Neither GmtTime nor UseLocalTime is applied to it by this
        /// class.
        /// </summary>
        public DateTime TimeCheckMovs { get; set; } = new DateTime(2000, 1, 1);
        /// <summary>
        /// Starts with the same value as TimeCheckMovs, so the two compare equal until one of them
        /// is assigned.
        /// </summary>
        public DateTime HourToChangeDay { get; set; } = new DateTime(2000, 1, 1);
        public bool AllVacationsMarked { get; set; } = false;
        /// <summary>
        /// Starts at 3 instead of 0; zero and negative counts are accepted, as the setter has no
        /// check.
        /// </summary>
        public int NrTryConnectionDevices { get; set; } = 3;
        public int PreferenceTimeLimit { get; set; } = 0;
        /// <summary>
        /// Starts at 1 rather than 0; no upper or lower bound is kept.
        /// </summary>
        public int ScalesPublishDay { get; set; } = 1;
        /// <summary>
        /// Also unchecked, so any int, including one outside the port range, can be stored.
        /// </summary>
        public int ServerPort { get; set; } = 8217;
        public int SwitchTimeLimit { get; set; } = 0;
        /// <summary>
        /// DefaultHourPackage and UseHourPackage below are separate flags, and the HourPackage
        /// settings that follow keep their values whichever of them is set.
        /// </summary>
        public bool DefaultHourPackage { get; set; } = false;

        public bool UseHourPackage { get; set; }= false;
        /// <summary>
        /// These limits all start at 0; whether 0 turns a limit off or allows no time at all is
        /// decided by their readers, not here.
        /// </summary>
        public int HourPackageMaxDayMinutes { get; set; } = 0;
        public int HourPackageMaxMonthMinutes { get; set; } = 0;
        public int HourPackageMaxMonthPass { get; set; } = 0;
        public int HourPackageMaxQuarterPass { get; set; } = 0;
        public bool HourPackageUseAutomaticallyAbsences { get; set; } = false;
        public bool HourPackageUseAutomaticallyDelays { get; set; } = false;
        /// <summary>
        /// The Sunday options are independent booleans, so full day, half day and fixed value can
        /// all be true at once. HourPackageFixedValueSundayMinutes keeps its number whether or not
        /// HourPackageFixedValueSunday is set.
        /// </summary>
        public bool HourPackageDifferentValueSunday { get; set; } = false;
        public bool HourPackageFullDaySunday { get; set; } = false;
        public bool HourPackageHalfDaySunday { get; set; } = false;
        public bool HourPackageFixedValueSunday { get; set; } = false;
        public int HourPackageFixedValueSundayMinutes { get; set; } = 0;
        public int HourPackageMinDayMinutes { get; set; } = 0;
        public bool AbsenceInNotFullWork { get; set; } = false;
        public bool IgnoreExtraHours { get; set; } = false;
        public bool FaultInCaseOfLateEntryOrEarlyExit { get; set; } = false;
        public bool FaultInCaseOfLateEntryOrEarlyExitBreaks { get; set; } = false;
        public bool FaultInCaseOfMissingFixedSchedule { get; set; } = false;
        /// <summary>
        /// Starts true, one of the few booleans that do; its partner for early exits,
        /// ToleranceCountToEarlyExit further down, also starts true.
        /// </summary>
        public bool ToleranceCountToLateEntry { get; set; } = true;
        public bool BreakCountToLateTime { get; set; } = false;
        public string NightWorkCode { get; set; } = "";
        public bool AllDaysInReports { get; set; } = false;
        public bool DiscountOneHourDinnerAfter20h { get; set; } = false;
        public bool DiscountAbsencesFromExpectedHours { get; set; } = false;
        public bool ShowAddMovimentsPage { get; set; } = false;
        public bool DiscountVacationsIfWork { get; set; } = false;
        public bool HoursPackageAutomaticallyApproved { get; set; } = false;
        public bool HoursPackageNegativeValues { get; set; } = false;
        public int MaxLateMonth { get; set; } = 0;
        public bool ShowAbsencesColor { get; set; } = false;
        public bool VacationsWithoutSchedule { get; set; } = false;
        public bool NeedApprovedBySuperior { get; set; } = false;
        /// <summary>
        /// The caps for work days, non-work days, week, month and year are separate ints. Nothing
        /// checks that they agree, so a weekly cap above the monthly one is stored as given.
        /// </summary>
        public int MaxExtraHoursWorkDays { get; set; } = 0;
        public int MaxExtraHoursNotWorkDays { get; set; } = 0;
        public int MaxExtraHoursWeek { get; set; } = 0;
        public int MaxExtraHoursMonth { get; set; } = 0;
        public int MaxExtraHoursYear { get; set; } = 0;
        /// <summary>
        /// Same fixed starting value as the other past-dated DateTime settings, with midnight as
        /// its time and Unspecified kind.
        /// </summary>
        public DateTime DoNotCountExtraHoursBefore { get; set; } = new DateTime(2000, 1, 1);
        public bool ExtraHoursSundayFullTime { get; set; } = false;
        public int TaskManagementIndexType { get; set; } = 0;
        public int TaskManagementIndexValue { get; set; } = 0;
        public bool PlaySounds { get; set; } = false;
        public bool RoundParamExtraHours { get; set; } = false;
        /// <summary>
        /// ExtraHourNightShift and ExtraHourNightShiftEnd start equal, and the class does not
        /// require the end to come after the start, so any pair of values is accepted.
        /// </summary>
        public DateTime ExtraHourNightShift { get; set; } = new DateTime(2000, 1, 1);
        public DateTime ExtraHourNightShiftEnd { get; set; } = new DateTime(2000, 1, 1);
        /// <summary>
        /// Defaults to the IPv4 loopback address, so it points at the local machine until
        /// configured; it is kept as text and not parsed here.
        /// </summary>
        public string IpServer { get; set; } = "127.0.0.1";
        public int TimeToCheckOnStart { get; set; } = 10;
        public bool AutoLoadUSBfingers { get; set; } = false;
        public bool AlwaysDiscountLateTime { get; set; } = false;
        public int MinTimeForExtraHours { get; set; } = 0;

        /// <summary>
        /// PathBackupDB and DBName start as empty strings, not null, and no check on their content
        /// is made here.
        /// </summary>
        public string PathBackupDB { get; set; } = "";
        public string DBName { get; set; } = "";
        /// <summary>
        /// A time-zone name kept as a string, not a TimeZoneInfo, so it is only resolved, and can
        /// only fail to resolve, where other code looks it up.
        /// </summary>
        public string GmtTime { get; set; } = "GMT Standard Time";
        public string DefaultSchedule { get; set; } = "";
        public int HourPackageFirstToExtraHours { get; set; } = 0;
        public int HourPackageFirstToPackageHours { get; set; } = 0;
        /// <summary>
        /// A whole-number percentage with no 0 to 100 bound kept here, like the other percentage
        /// settings below.
        /// </summary>
        public int HoursPackagePercent { get; set; } = 0;
        public bool ExtraHoursOnSundayGoesNormal { get; set; } = false;
        public bool ExtraHoursOnSaturdayGoesNormal { get; set; } = false;
        public bool ExtraHoursOnHolidaysGoesNormal { get; set; } = false;
        public bool TasksAreExportedAsEmployees { get; set; } = false;
        /// <summary>
        /// HourPackageRoundLower and HourPackageRoundHigher are separate flags, so both or neither
        /// can be set. HourPackageRoundValuesBlock starts at 0 and accepts any int.
        /// </summary>
        public bool HourPackageRoundValues { get; set; } = false;
        public int HourPackageRoundValuesBlock { get; set; } = 0;
        public bool HourPackageRoundLower { get; set; } = false;
        public bool HourPackageRoundHigher { get; set; } = false;
        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; } = false;
        /// <summary>
        /// The format of this text, and of HourPackageDayToUseNegative below, is not defined or
        /// checked by this class.
        /// </summary>
        public string HourPackageDayToUse { get; set; } = "";
        public string HourPackageDayToUseNegative { get; set; } = "";
        public int ToleranceForAssigningTasksToEmployees { get; set; } = 0;
        public bool UseLocalTime { get; set; } = false;
        public bool AllowTaskMode { get; set; } = false;
        /// <summary>
        /// Negative-side counterparts of HourPackageMaxDayMinutes and HourPackageMaxMonthMinutes,
        /// stored as separate ints that start at 0 and can hold any value.
        /// </summary>
        public int HourPackageMaxDayMinutesNegative { get; set; } = 0;
        public int HourPackageMaxMonthMinutesNegative { get; set; } = 0;
        public bool HourPackageShowExtraHours { get; set; } = false;
        public bool AllowMultiSelect { get; set; } = false;
        public bool CompensatoryBreakCalculatedThroughRestHoursBetweenShifts { get; set; } = false;
        public bool HourPackageFullDayHoliday { get; set; } = false;
        public int ValueToDiscountFromExtraHours { get; set; } = 0;
        public bool IgnoreCoordinates { get; set; } = false;
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; } = false;
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; } = false;
        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = 0;
        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = "";
        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; } = false;
        /// <summary>
        /// The first, second and third hour percentages and the day-type percentages that follow
        /// are independent ints starting at 0; no total or bound is enforced.
        /// </summary>
        public int HourPackageFirstHourPercentage { get; set; } = 0;
        public int HourPackageSecondHourPercentage { get; set; } = 0;
        public int HourPackageThirdHourPercentage { get; set; } = 0;
        public int HourPackageSaturdayPercentage { get; set; } = 0;
        public int HourPackageSundayPercentage { get; set; } = 0;
        public int HourPackageHolidayPercentage { get; set; } = 0;
        public bool AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours { get; set; } = false;
        public bool HourPackageNeedEmployeeJustification { get; set; } = false;
        public int ToleranceNightWork { get; set; } = 0;
        public int TimeToRemoveOnDayWithoutSchedule { get; set; } = 0;
        public int MinWorkTimeOnDayWithoutScheduleToRemoveTime { get; set; } = 0;
        public bool MachinesSelectedInSectorsMovements { get; set; } = false;
        public string BalanceType { get; set; } = "";
        public int HourPackageHolidayFixedValue { get; set; } = 0;
        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; } = 0;
        /// <summary>
        /// RoundExtraHours, RoundParamExtraHours and this flag are three separate booleans spread
        /// through the class; none of them sets or clears the others.
        /// </summary>
        public bool RoundExtraHoursUp { get; set; } = false;
        public bool ExtraHoursDiscountTolerancePeriod { get; set; } = false;
        public bool HolidayAsNormalDayIfEmployeeHasSchedule { get; set; } = false;
        public bool OnlyShowToRolesOnlyIsDataDaysWithErrors { get; set; } = false;
        public bool NeedTaskManagementSectorsMovementsApproval { get; set; } = false;
        public bool NeedMobileTaskManagementMovementsApproval { get; set; } = false;
        /// <summary>
        /// A day count starting at 0; what 0 means is left to the code that reads it.
        /// </summary>
        public int AutomaticallyApproveTaskManagementMovementsAfterXDays { get; set; } = 0;
        public bool TimeBeforeOrAfterScheduleAsDayOff { get; set; } = false;
        public bool RequiredObservationOnMobile { get; set; } = false;
        public bool AllowCanteenMode { get; set; } = false;
        public bool AddAbsenceIfNoBreakMovements { get; set; } = false;
        public bool AutomaticMovements { get; set; } = false;
        public bool AutomaticTaskMovements { get; set; } = false;
        public bool AutomaticMovementsInBackGround { get; set; } = false;
        /// <summary>
        /// Minimum distance and time for automatic movements are plain ints whose units are not
        /// fixed here; both start at 0.
        /// </summary>
        public int MinimumDistanceCheckAutomaticMovements { get; set; } = 0;
        public int MinimumTimeCheckAutomaticMovements { get; set; } = 0;
        public int MinimumWokTimeToCountMeal { get; set; } = 0;
        public int MinimumWokTimeOnDayOffToCountMeal { get; set; } = 0;
        public bool AddAbsenceIfBreakLongerThanDuration { get; set; } = false;
        /// <summary>
        /// ApprovalByLevels and the per-type flags below are independent. One more member of this
        /// group, ApprovalByLevelsExtraHours, is declared much further down, near the vacation
        /// colours.
        /// </summary>
        public bool ApprovalByLevels { get; set; } = false;
        public bool ApprovalByLevelsVacations { get; set; } = false;
        public bool ApprovalByLevelsAbsences { get; set; } = false;
        public bool ApprovalByLevelsMoviments { get; set; } = false;
        public int NumberDaysRaiseApprovalLevel { get; set; } = 0;
        /// <summary>
        /// RequiredNumberOfApprovals is a flag and NumberOfApprovals the count; the count keeps its
        /// value, including 0, whether or not the flag is set.
        /// </summary>
        public bool RequiredNumberOfApprovals { get; set; } = false;
        public int NumberOfApprovals { get; set; } = 0;
        public bool ApprovalVacationsRequired { get; set; } = false;
        public bool ApprovalAbsencesRequired { get; set; } = false;
        public bool ApprovalMovimentsRequired { get; set; } = false;
        public bool ApprovalExtraHoursRequired { get; set; } = false;
        public bool ApprovalNewEmployeesRequired { get; set; } = false;
        public bool ApprovalEditEmployeesRequired { get; set; } = false;
        public bool ApprovalDeleteEmployeesRequired { get; set; } = false;
        public int TimeBetweenAccessMovs { get; set; } = 0;
        public bool AutomaticApproveSystemFaults { get; set; } = false;
        public bool WorkHoursOnlyInScheduleTime { get; set; } = false;
        public bool ApprovalLevelUp { get; set; } = false;
        public bool AbsenceInNotApprove { get; set; } = false;
        public bool AccessTimeMovimentWithWorkCode { get; set; } = false;
        /// <summary>
        /// Colours are stored as text with no format check, starting empty; the weekend, holiday,
        /// exception and approval colour pairs further down follow the same pattern.
        /// </summary>
        public string VacationsTextColor { get; set; } = "";
        public string VacationsBackColor { get; set; } = "";
        public int TimeIgnoreTaskMovs { get; set; } = 0;
        public bool AutomaticCloseTask { get; set; } = false;
        public bool AutomaticStartAssiduity { get; set; } = false;
        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; } = false;
        public bool FullEffectiveHours { get; set; } = false;
        public bool IgnoreMovimentsDateGreaterThanToday { get; set; } = false;
        public bool NeedToBeInZoneForMovimentsBeAccepted { get; set; } = false;
        public bool IgnoreSecondsOfMovements { get; set; } = false;
        public bool LoginAD { get; set; } = false;
        public bool SendToCloud { get; set; } = false;
        public bool UseMonitor { get; set; } = false;
        public bool HourPackageNotCountNightWork { get; set; } = false;
        public string DescriptionToAppearInDaysWithoutSchedule { get; set; } = "";
        public int MinExtraHoursWorkDays { get; set; } = 0;
        public int MaxAbsencesWorkDays { get; set; } = 0;
        public bool TypologyExtraHoursOnlyOnDaysWithoutSchedule { get; set; } = false;
        public bool AddMonthlyAbsence { get; set; } = false;
        public bool MovimentsDashboardShowOnlyLastMov { get; set; } = false;
        public int MovimentsDashBoardNumberDays { get; set; } = 0;
        public int StartDayOfPeriod { get; set; } = 0;
        public int NumberOfDaysToChangePeriod { get; set; } = 0;
        public string WeekendsBackColor { get; set; } = "";
        public string WeekendsTextColor { get; set; } = "";
        public string HolidaysBackColor { get; set; } = "";
        public string HolidaysTextColor { get; set; } = "";
        public string ExceptionsBackColor { get; set; } = "";
        public string ExceptionsTextColor { get; set; } = "";
        public string ApprovalsBackColor { get; set; } = "";
        public string ApprovalsTextColor { get; set; } = "";
        public bool AllowEmployeesChangeBackVacations { get; set; } = false;
        /// <summary>
        /// Starts at 25, the standard SMTP port, with SmtpSsl false; the port is not changed
        /// automatically when SmtpSsl is turned on.
        /// </summary>
        public int SmtpPort { get; set; } = 25;
        public string SmtpServer { get; set; } = "";
        public bool SmtpSsl { get; set; } = false;
        public string SmtpLogin { get; set; } = "";
        public string SmtpPassword { get; set; } = "";
        /// <summary>
        /// SmtpLogin and SmtpPassword keep their values whether or not this flag is set; the class
        /// does not clear them when it is false.
        /// </summary>
        public bool SmtpUseCredentials { get; set; } = false;
        public int SmtpTimeout { get; set; } = 0;
        public string SmtpEmail { get; set; } = "";
        public string SmtpName { get; set; } = "";
        /// <summary>
        /// Need2FA and the delivery flags below are independent, so email and SMS, both or neither,
        /// may be enabled alongside it. NumberMinutes2FA starts at 0.
        /// </summary>
        public bool Need2FA { get; set; } = false;
        public int NumberMinutes2FA { get; set; } = 0;
        public bool Send2FAByEmail { get; set; } = false;
        public bool Send2FABySMS { get; set; } = false;
        public bool SmtpRelay { get; set; } = false;
        public bool SendEmailsInHtml { get; set; } = false;
        /// <summary>
        /// Held as text; it is not compiled or checked here, so an invalid pattern only fails where
        /// other code builds a regular expression from it.
        /// </summary>
        public string PortalPasswordRegex { get; set; } = "";
        public bool PortalUseDemo { get; set; } = false;
        public bool PortalHideExtraHours { get; set; } = false;
        public bool PortalHalfDayVacations { get; set; } = false;
        public bool PortalUnmarkVacations { get; set; } = false;
        public bool PortalShowBirthdays { get; set; } = false;
        public bool PortalShow3NamesBirthday { get; set; } = false;
        public bool PortalOnlyViewPersonalData { get; set; } = false;
        /// <summary>
        /// One independent flag per personal field, from date of birth through the second emergency
        /// phone, all starting false.
        /// </summary>
        public bool PortalDateBirthAutomaticApprove { get; set; } = false;
        public bool PortalGenderAutomaticApprove { get; set; } = false;
        public bool PortalMaritalStatusAutomaticApprove { get; set; } = false;
        public bool PortalIdentityTicketAutomaticApprove { get; set; } = false;
        public bool PortalIdentityTicketDateAutomaticApprove { get; set; } = false;
        public bool PortalIdentityTicketCityAutomaticApprove { get; set; } = false;
        public bool PortalFiscalNumberAutomaticApprove { get; set; } = false;
        public bool PortalSocialSecurityAutomaticApprove { get; set; } = false;
        public bool PortalPassportNumberAutomaticApprove { get; set; } = false;
        public bool PortalDependenceNumberAutomaticApprove { get; set; } = false;
        public bool PortalNumberOfChildsAutomaticApprove { get; set; } = false;
        public bool PortalNationalityAutomaticApprove { get; set; } = false;
        public bool PortalAcademicDegreeAutomaticApprove { get; set; } = false;
        public bool PortalNibAutomaticApprove { get; set; } = false;
        public bool PortalAddressAutomaticApprove { get; set; } = false;
        public bool PortalPostalCodeAutomaticApprove { get; set; } = false;
        public bool PortalCityAutomaticApprove { get; set; } = false;
        public bool PortalPersonalHousePhoneAutomaticApprove { get; set; } = false;
        public bool PortalPersonalMobilePhoneAutomaticApprove { get; set; } = false;
        public bool PortalPersonalEmailAutomaticApprove { get; set; } = false;
        public bool PortalEmergencyName1AutomaticApprove { get; set; } = false;
        public bool PortalEmergencyPhone1AutomaticApprove { get; set; } = false;
        public bool PortalEmergencyName2AutomaticApprove { get; set; } = false;
        public bool PortalEmergencyPhone2AutomaticApprove { get; set; } = false;
        public bool PortalShowInfoHumanResources { get; set; } = false;
        /// <summary>
        /// Widget visibility flags, each independent and starting false.
        /// </summary>
        public bool PortalShowWidgetAlerts { get; set; } = false;
        public bool PortalShowWidgetNews { get; set; } = false;
        public bool PortalShowWidgetMoviments { get; set; } = false;
        public bool PortalShowWidgetOccupation { get; set; } = false;
        public bool PortalShowWidgetContingents { get; set; } = false;
        public bool PortalShowWidgetDevices { get; set; } = false;
        public bool PortalShowWidgetMail { get; set; } = false;
        public bool PortalShowWidgetAudit { get; set; } = false;
        public bool PortalShowWidgetComms { get; set; } = false;
        public bool PortalShowWidgetOccupationDevice { get; set; } = false;
        public bool PortalShowWidgetExceptions { get; set; } = false;
        public bool PortalShowWidgetOccupationZones { get; set; } = false;
        public int LimitDepartmentVacations { get; set; } = 0;            
        public bool TimeMovementsClassifiedWithWorkCode { get; set; } = false;
        public bool ApprovalOlderVacationsRequired { get; set; } = false;
        public bool VacationsDifferentColorsWhenMovements { get; set; } = false;
        public bool VacationsAlertsWhenMovements { get; set; } = false;
        public string VacationsTextColorWhenMovements { get; set; } = "";
        public string VacationsBackColorWhenMovements { get; set; } = "";
        public bool DontAllowCancelApprovedVacations { get; set; } = false;
        /// <summary>
        /// Belongs with the ApprovalByLevels flags declared earlier; like them, it is read and set
        /// on its own.
        /// </summary>
        public bool ApprovalByLevelsExtraHours { get; set; } = false;
        public string CustomReportHeaderText { get; set; } = "";
        public bool MovementsInToleranceCountToWork { get; set; } = false;
        public bool ShowExpectedHoursInAllReportDays { get; set; } = false;
        public bool MovementsInBreakToleranceCountToWork { get; set; } = false;
        public bool AllowSelectAllEmployeesInMobileMultipleMovements { get; set; } = false;
        public bool AddAbsencesAndExtraHoursInExemptSchedules { get; set; } = false;
        public int NumberOfMonthsToKeepInEticadataTasksIntegration { get; set; } = 0;
        public int IgnoreAllMovimentsBetweenSeconds { get; set; } = 0;
        public bool ShowDetailedInformationInOutMobileMovements { get; set; } = false;
        public bool UseScheduleTimeIfMovementsInTolerancePeriod { get; set; } = false;
        public bool RemoveToleranceTimeFromExtraHours { get; set; } = false;
        /// <summary>
        /// Effective-work rounding uses three members: an on flag, an up flag and a time value
        /// starting at 0. The task-work rounding below repeats the same pattern, and neither set
        /// affects the other.
        /// </summary>
        public bool RoundEffectiveWork { get; set; } = false;
        public bool RoundEffectiveWorkUp { get; set; } = false;
        public int RoundEffectiveWorkTime { get; set; } = 0;
        public bool RoundTaskWork { get; set; } = false;
        public bool RoundTaskWorkUp { get; set; } = false;
        public int RoundTaskWorkTime { get; set; } = 0;
        public bool ShowActiveDirectoryLoginPage { get; set; } = false;
        /// <summary>
        /// Unlike the other DateTime settings, this one starts far in the future rather than in the
        /// past, so comparing it with the current date finds it not yet reached until it is
        /// assigned.
        /// </summary>
        public DateTime DateOfNextProofOfLife { get; set; } = new DateTime(2999, 1, 1);
        public bool ShowRhNumberInsteadNumberOnReports { get; set; } = false;
        public bool AllowToSendWarningsToAll { get; set; } = false;
        public bool EmployeesOnlyEditWarningsCreatedByThem { get; set; } = false;
        public bool OnlyAppearWarningsCreatedAndSentToEmployee { get; set; } = false;
        public string DefaultDomainName { get; set; } = "";
        public bool ToleranceTimeDoesNotCountToEffectiveHours { get; set; } = false;
        /// <summary>
        /// Starts true; DefaultShowPopupsVacations, ToleranceCountToEarlyExit,
        /// ShowEmployeeNameOnWarningsOfDashboard and ShowBlankSpacesInOddMovements below also start
        /// true.
        /// </summary>
        public bool ShowBirthdayInformation { get; set; } = true;
        public bool ShowEmployeesDepartmentInAllReports { get; set; } = false;
        public bool AllowMultipleTasksSimultaneously { get; set; } = false;
        public bool RequiredMaterialRequestOptions { get; set; } = false;
        public bool DefaultShowPopupsVacations { get; set; } = true;
        public int NumberDaysToJustifyAbsences { get; set; } = 0;
        public bool AddFullDayAbsenceOnMaxLate { get; set; } = false;
        /// <summary>
        /// Starts at 1 rather than 0; the setter accepts any int.
        /// </summary>
        public int FirstDayOfProcessingExtraHoursUntilAndAfterLimit { get; set; } = 1;
        public bool HourPackageRoundUp { get; set; } = false;
        public bool ToleranceCountToEarlyExit { get; set; } = true;
        public bool HoursOnSaturdayCountDouble { get; set; } = false;
        public bool ShowEmployeeNameOnWarningsOfDashboard { get; set; } = true;
        public bool ShowBlankSpacesInOddMovements { get; set; } = true;
    }
}
