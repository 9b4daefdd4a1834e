/*
 * Loads a yearly vacation summary for one employee and turns it into display strings. A caller
 * sets IdEmployee and Year, then runs LoadStatusCommand. The command sets YearSectionTitle,
 * fetches a VacationEmployeeStatusDto, parses seven of its label strings into doubles and writes
 * them back as formatted text. It then fetches a DataTable and copies twelve columns into the
 * January to December properties. Both fetches run in order inside one try block, so an exception
 * in the first step skips the month list and ends in a localized alert.
 */
using System;
using System.Windows.Input;
using access.track.Models.Calendar;
using access.track.ViewModels.Base;
using access.track.ViewModels.Schedules;
using access.track.Localization;
using System.Data;
using System.Globalization;
using Xamarin.Forms;
using access.track.Dalbevia.Dtos;
using Acr.UserDialogs;

namespace access.track.ViewModels {
    public class ShowCalendarResumeViewModel : XamarinViewModel
    {
        /// <summary>
        /// Each month field holds the text of one DataTable column. The label fields hold the
        /// parsed numbers, formatted again with the current culture.
        /// </summary>
        private string _january, _february, _march, _april, _may, _june, _july, _august,
            _september, _october, _november, _december, _vacancies,
            _labelTotal, _labelDays, _labelVacationMarked, _labelVacationApproved, _labelBalance, _labelVacationNextyear, _labelCount;
        /// <summary>
        /// Passed as it stands to both LoadCalendarEvents calls. IdEmployee and Year are plain
        /// public fields, so they must be set before the command runs.
        /// </summary>
        public string IdEmployee;
        public int Year;
        private string _yearSectionTitle;
        private bool _showOlder;
        private VacationEmployeeStatusDto _vacationEmployeeStatus;

        /// <summary>
        /// Targets of double.TryParse. A string that fails to parse sets its target to 0, so the
        /// matching label shows 0 rather than the raw text.
        /// </summary>
        double _totalVacations = 0.0,
                _totalOrder = 0.0,
                _totalVacationsMarked = 0.0,
                _totalVacationsApproved = 0.0,
                _absenceAsVacations = 0.0,
                _numberDaysNextYear = 0.0,
                _numberAbsences = 0.0;

        public event Action<CalendarRangePickerResult> Closed;
			
		/// <summary>
		/// Holds the last fetched status object, or null when the fetch returned null. It is
		/// replaced on every run before the gate check.
		/// </summary>
		public VacationEmployeeStatusDto VacationEmployeeStatus
		{
			get => _vacationEmployeeStatus;
			set => SetProperty(ref _vacationEmployeeStatus, value);
		}

        public string YearSectionTitle {
            get => _yearSectionTitle;
            set => SetProperty(ref _yearSectionTitle, value);
        }

        /// <summary>
        /// January through December are filled from gridColumnEmployee1 through
        /// gridColumnEmployee12 in month order, each with a single leading space.
        /// </summary>
        public string January {
            get => _january;
            set => SetProperty(ref _january, value);
        }
		
		public string February {
            get => _february;
            set => SetProperty(ref _february, value);
        }
		
		public string March {
            get => _march;
            set => SetProperty(ref _march, value);
        }
		
		public string April {
            get => _april;
            set => SetProperty(ref _april, value);
        }

        public string May {
            get => _may;
            set => SetProperty(ref _may, value);
        }
		
		public string June {
            get => _june;
            set => SetProperty(ref _june, value);
        }
		
		public string July {
            get => _july;
            set => SetProperty(ref _july, value);
        }
		
		public string August {
            get => _august;
            set => SetProperty(ref _august, value);
        }
		
		public string September {
            get => _september;
            set => SetProperty(ref _september, value);
        }
		
		public string October {
            get => _october;
            set => SetProperty(ref _october, value);
        }
		
		public string November {
            get => _november;
            set => SetProperty(ref _november, value);
        }
		
		public string December {
            get => _december;
            set => SetProperty(ref _december, value);
        }
		
		/// <summary>
		/// LabelTotal and the six label properties after it change only when the status object has
		/// a non-empty LabelTotalVacationsMarked. Otherwise they keep their earlier text.
		/// </summary>
		public string LabelTotal {
            get => _labelTotal;
            set => SetProperty(ref _labelTotal, value);
        }

        public string LabelDays {
            get => _labelDays;
            set => SetProperty(ref _labelDays, value);
        }

        public string LabelVacationMarked {
            get => _labelVacationMarked;
            set => SetProperty(ref _labelVacationMarked, value);
        }

        public string LabelVacationApproved {
            get => _labelVacationApproved;
            set => SetProperty(ref _labelVacationApproved, value);
        }

        public string LabelBalance {
            get => _labelBalance;
            set => SetProperty(ref _labelBalance, value);
        }

        public string LabelVacationNextyear {
            get => _labelVacationNextyear;
            set => SetProperty(ref _labelVacationNextyear, value);
        }

        public string LabelCount {
            get => _labelCount;
            set => SetProperty(ref _labelCount, value);
        }
		
		public bool ShowOlder {
            get => _showOlder;
            set => SetProperty(ref _showOlder, value);
        }

        public ShowCalendarResumeViewModel()
        {
        }

        /// <summary>
        /// A new Command is built on each read, and it reads IdEmployee and Year at run time.
        /// </summary>
        public ICommand LoadStatusCommand {
            get {
                return new Command(async () => {
                    try {
                    // Set first, so the heading shows the year even if both fetches fail.
                    YearSectionTitle = LocalTranslationHelper.Localize("Year") + ": " + Year.ToString();
                    VacationEmployeeStatus = await LoadCalendarEvents.FetchEmployeeVacationYearStatusAsync(IdEmployee, Year);
                    // Only LabelTotalVacationsMarked is checked. The six other label strings are
                    // dereferenced by Replace, so a null among them throws, lands in the catch
                    // alert and skips the month list.
                    if ((VacationEmployeeStatus != null) && (!string.IsNullOrEmpty(VacationEmployeeStatus.LabelTotalVacationsMarked))) {
                        // Commas become dots and the parse uses the invariant culture, so "12,5"
                        // and "12.5" both read as 12.5 on any device.
                        double.TryParse(VacationEmployeeStatus.LabelTotalVacations.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacations);
                        double.TryParse(VacationEmployeeStatus.LabelOlder.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalOrder);
                        double.TryParse(VacationEmployeeStatus.LabelTotalVacationsMarked.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacationsMarked);
                        double.TryParse(VacationEmployeeStatus.LabelTotalVacationsApproved.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacationsApproved);
                        double.TryParse(VacationEmployeeStatus.LabelVacationsAvailable.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _absenceAsVacations);
                        double.TryParse(VacationEmployeeStatus.LabelNumberDaysNextYear.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _numberDaysNextYear);
                        double.TryParse(VacationEmployeeStatus.LabelNumberAbsences.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _numberAbsences);

                        // Formatting also uses the current culture, so 12.5 shows as "12,5" on a
                        // comma-decimal device. Source and target names differ: LabelDays comes from
                        // LabelOlder, LabelBalance from LabelVacationsAvailable and LabelCount
                        // from LabelNumberAbsences.
                        LabelTotal = string.Format("{0}", _totalVacations);
                        LabelDays = string.Format("{0}", _totalOrder);
                        LabelVacationMarked = string.Format("{0}", _totalVacationsMarked);
                        LabelVacationApproved = string.Format("{0}", _totalVacationsApproved);
                        LabelBalance = string.Format("{0}", _absenceAsVacations);
                        LabelVacationNextyear = string.Format("{0}", _numberDaysNextYear);
                        LabelCount = string.Format("{0}", _numberAbsences);
                    }
                    // Runs whether or not the status block above ran, as long as nothing has
                    // thrown.
                    DataTable result = await LoadCalendarEvents.GetEmployeeAllYearVacationList(IdEmployee, Year);
                    // A null table leaves the month properties as they were. A table with no rows
                    // does the same, because the loop body never runs.
                    if (result != null) {
                        // Every row overwrites all twelve months, so only the last row's values
                        // remain.
                        foreach (DataRow row in result.Rows)
                        {
                            // A DBNull cell becomes an empty string, which leaves a lone space. A
                            // missing column makes the indexer throw, which lands in the catch.
                            January = " " + row["gridColumnEmployee1"].ToString();
                            February = " " + row["gridColumnEmployee2"].ToString();
                            March = " " + row["gridColumnEmployee3"].ToString();
                            April = " " + row["gridColumnEmployee4"].ToString();
                            May = " " + row["gridColumnEmployee5"].ToString();
                            June = " " + row["gridColumnEmployee6"].ToString();
                            July = " " + row["gridColumnEmployee7"].ToString();
                            August = " " + row["gridColumnEmployee8"].ToString();
                            September = " " + row["gridColumnEmployee9"].ToString();
                            October = " " + row["gridColumnEmployee10"].ToString();
                            November = " " + row["gridColumnEmployee11"].ToString();
                            December = " " + row["gridColumnEmployee12"].ToString();
                        }
                    }
                    } catch (Exception) {
                        // The alert is awaited inside the command's lambda. Properties set before
                        // the failure keep their new values.
                        await UserDialogs.Instance.AlertAsync(LocalTranslationHelper.Localize("ErrorLoadingData"),
                            LocalTranslationHelper.Localize("Error"),
                            LocalTranslationHelper.Localize("Ok"));
                    }
                    
                }); } }
    }
}
