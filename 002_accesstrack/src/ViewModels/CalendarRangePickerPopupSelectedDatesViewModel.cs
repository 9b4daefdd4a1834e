/*
 * Backs a popup calendar for picking one employee's vacation days, in a mode chosen by type.
 * Selecting a date runs UpdateStatusLabels, which first prunes SelectedDates against the loaded
 * Events and then recomputes the totals and label strings from VacationEmployeeStatus plus the
 * selection count. Month and Year changes reload Events and the year status through
 * LoadCalendarEvents, but only after LoadStatusCommand has set _isInitialized. SuccessCommand and
 * CancelCommand report through the Closed event and then pop the popup, so subscribers get the
 * result before the page leaves the navigation stack.
 */
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Models.Calendar;
using access.track.ViewModels.Base;
using access.track.ViewModels.Schedules;
using access.track.Views;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.Dalbevia.Dtos;
using Xamarin.Forms;
using Xamarin.Plugin.Calendar.Models;
using Xamarin.Plugin.Calendar.Enums;

namespace access.track.ViewModels
{
    public class CalendarRangePickerPopupSelectedDatesViewModel : XamarinViewModel
    {
        private bool _isInitialized = false;
        private string _labelTotal;
        private string _labelDays;
        private string _labelVacationMarked;
        private string _labelVacationApproved;
        private string _labelBalance;
        private string _labelVacationNextyear;
        private string _labelCount;
        /// <summary>
        /// Source of the totals parsed in UpdateStatusBox. It starts as an empty DTO from the
        /// constructor and is replaced on each FetchEmployeeVacationsAsync call.
        /// </summary>
        public VacationEmployeeStatusDto VacationEmployeeStatus;

        public event Action<CalendarRangePickerResult> Closed;

        /// <summary>
        /// Builds a new CultureInfo on every read. The totals in UpdateStatusBox are parsed with
        /// the invariant culture instead.
        /// </summary>
        public CultureInfo Culture => new CultureInfo("pt-PT");
        /// <summary>
        /// The selectable range spans one year either side of the day the instance is created, and
        /// these defaults are not refreshed later.
        /// </summary>
        private DateTime _maximumDate = DateTime.Today.AddYears(1);
        private DateTime _minimumDate = DateTime.Today.AddYears(-1);
        private DateTime _shownDate = DateTime.Today;

        /// <summary>
        /// Mode switch read by UpdateStatusBox, SuccessCommand and CheckSelectedDates. Types 0 and
        /// 1 add the selection to the marked total as whole or half days and are the only ones held
        /// to the yearly limit; types 2 and 3 leave the total as parsed.
        /// </summary>
        public int type = 0;
        public string idEmployee;
        /// <summary>
        /// When false, CheckSelectedDates drops selected dates in the shown month that have no
        /// entry in Events.
        /// </summary>
        public bool VacationsWithoutSchedule;
        public bool DontAllowCancelApprovedVacations;

        private EventCollection _events;
        private List<DateTime> _selectedDates = null;
        private DateTime _selectedDate;
        private string _title;
        private WeekLayout _calendarLayout = WeekLayout.Horizontal;

        /// <summary>
        /// These totals are overwritten from the DTO on each UpdateStatusBox run, so they hold the
        /// latest run's values. For types 0 and 1, _totalVacationsMarked also includes the current
        /// selection.
        /// </summary>
        private double _totalVacations = 0;
        private double _totalOrder = 0;
        private double _totalVacationsMarked = 0;
        private double _totalVacationsApproved = 0;
        private double _absenceAsVacations = 0;
        private double _numberDaysNextYear = 0;
        private double _numberAbsences = 0;

        /// <summary>
        /// Seeded from today. Only the Month and Year setters trigger a reload; Day is just passed
        /// along to the fetch.
        /// </summary>
        private int _day = DateTime.Today.Day;
        private int _month = DateTime.Today.Month;
        private int _year = DateTime.Today.Year;

        /// <summary>
        /// An empty SelectedDates list lets the Count checks in SuccessCommand and UpdateStatusBox
        /// run before any date is picked.
        /// </summary>
        public CalendarRangePickerPopupSelectedDatesViewModel()
        {
            VacationEmployeeStatus = new VacationEmployeeStatusDto();
            SelectedDates = new List<DateTime>();
            Events = new EventCollection();
        }

        /// <summary>
        /// Each read of a command property creates a new Command instance. Closed is raised with
        /// IsSuccess false before the popup is popped.
        /// </summary>
        public ICommand CancelCommand => new Command(async () =>
        {
            Closed?.Invoke(new CalendarRangePickerResult
            {
                IsSuccess = false
            });
            await PopupNavigation.Instance.PopAsync();
        });

        /// <summary>
        /// Assigns a new list so that SetProperty raises change notification. The labels are not
        /// recomputed until the next UpdateStatusLabels call.
        /// </summary>
        public ICommand ClearCommand => new Command(() =>
        {
            SelectedDates = new List<DateTime>();
        });

        public ICommand LegendCommand => new Command(async () =>
        {
            var popUpPage = new ShowCalendarLegend();
            await PopupNavigation.Instance.PushAsync(popUpPage);
        });

        public int Day
        {
            get =>
                _day;
            set
            {
                SetProperty(ref _day, value);
            }
        }

        public int Month
        {
            get { return _month; }
            set
            {
                SetProperty(ref _month, value);
                // Before LoadStatusCommand runs, assignments such as initial bindings only store
                // the value without fetching. After that, each change starts a reload that is not
                // awaited here.
                if (_isInitialized)
                    AsyncRunner.Run(FetchEmployeeVacationsAsync(), null);
            }
        }

        public int Year
        {
            get => _year;
            set
            {
                SetProperty(ref _year, value);
                // Uses the same guard as Month. The fetch reloads both the events and the year
                // status for the new year.
                if (_isInitialized)
                    AsyncRunner.Run(FetchEmployeeVacationsAsync(true), null);
            }
        }

        public DateTime MaximumDate
        {
            get => _maximumDate;
            set => SetProperty(ref _maximumDate, value);
        }

        public DateTime MinimumDate
        {
            get => _minimumDate;
            set => SetProperty(ref _minimumDate, value);
        }

        public DateTime ShownDate
        {
            get => _shownDate;
            set => SetProperty(ref _shownDate, value);
        }

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set
            {
                SetProperty(ref _selectedDate, value);
                // Runs on every assignment whatever SetProperty returns, so each tap on a date
                // re-prunes the selection and refreshes the labels.
                AsyncRunner.Run(UpdateStatusLabels(), null);
            }
        }

        public EventCollection Events
        {
            get => _events;
            set => SetProperty(ref _events, value);
        }

        public WeekLayout CalendarLayout
        {
            get => _calendarLayout;
            set => SetProperty(ref _calendarLayout, value);
        }

        public List<DateTime> SelectedDates
        {
            get =>
                _selectedDates;
            set
            {
                SetProperty(ref _selectedDates, value);
            }
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string LabelTotal
        {
            get => _labelTotal;
            set => SetProperty(ref _labelTotal, value);
        }

        public string LabelDays
        {
            get => _labelDays;
            set => SetProperty(ref _labelDays, value);
        }

        public string LabelVacationMarked
        {
            get => _labelVacationMarked;
            set => SetProperty(ref _labelVacationMarked, value);
        }

        public string LabelVacationApproved
        {
            get => _labelVacationApproved;
            set => SetProperty(ref _labelVacationApproved, value);
        }

        public string LabelBalance
        {
            get => _labelBalance;
            set => SetProperty(ref _labelBalance, value);
        }

        public string LabelVacationNextyear
        {
            get => _labelVacationNextyear;
            set => SetProperty(ref _labelVacationNextyear, value);
        }

        public string LabelCount
        {
            get => _labelCount;
            set => SetProperty(ref _labelCount, value);
        }

        public ICommand SuccessCommand => new Command(async () =>
        {
            // The checks run in order. An empty selection only shows a toast and keeps the popup
            // open.
            if (SelectedDates.Count == 0)
            {
                UserDialogs.Instance.Toast($"Não selecionou nenhuma data!");
            }
            else if (_totalVacationsMarked > _totalVacations && (type == 0 || type == 1))
            {
                // Compares against the marked total from the last UpdateStatusBox run, which
                // already includes the selection. For example, 22 allowed with 21 marked and 2
                // selected gives 23 > 22, so the selection is cleared and the popup stays open.
                // Equal totals pass.
                UserDialogs.Instance.Toast($"Chegou ao limite de férias deste ano!");
                SelectedDates = new List<DateTime>();
            }
            else
            {
                // The result carries the same list instance that the view model holds.
                Closed?.Invoke(new CalendarRangePickerResult
                {
                    IsSuccess = true,
                    SelectedDates = SelectedDates
                });
                await PopupNavigation.Instance.PopAsync();
            }
        });

        public ICommand LoadStatusCommand => new Command(async () =>
        {
            await UpdateStatusLabels();

            // Set only after the first label update, so that Month and Year changes from then on
            // refetch data.
            _isInitialized = true;
        });

        public async Task UpdateStatusLabels()
        {
            // CheckSelectedDates is async void but awaits nothing, so its pruning finishes before
            // UpdateStatusBox counts SelectedDates.
            CheckSelectedDates();
            UpdateStatusBox();
        }

        private void UpdateStatusBox()
        {
            // Any exception thrown while parsing or formatting is swallowed. Labels not yet
            // assigned in this run keep their previous values.
            try
            {

                // With no DTO, or an empty marked label, the whole update is skipped and the
                // previous labels and totals stay.
                if ((VacationEmployeeStatus is not null) && (string.IsNullOrEmpty(VacationEmployeeStatus.LabelTotalVacationsMarked) == false))
                {
                    // Parsing uses the invariant culture, so "," is first turned into "." for a
                    // point decimal separator, as in "22,5" becoming "22.5". A value that fails to
                    // parse leaves its field at 0.
                    double.TryParse(VacationEmployeeStatus.LabelTotalVacations.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacations);
                    double.TryParse(VacationEmployeeStatus.LabelOlder.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalOrder);
                    double.TryParse(VacationEmployeeStatus.LabelTotalVacationsMarked.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacationsMarked);
                    double.TryParse(VacationEmployeeStatus.LabelTotalVacationsApproved.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _totalVacationsApproved);
                    double.TryParse(VacationEmployeeStatus.LabelAbsenceAsVacations.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _absenceAsVacations);
                    double.TryParse(VacationEmployeeStatus.LabelNumberDaysNextYear.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _numberDaysNextYear);
                    double.TryParse(VacationEmployeeStatus.LabelNumberAbsences.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _numberAbsences);

                    // Each selected date counts as one item, whatever its month.
                    var selected = Convert.ToDouble(SelectedDates.Count);

                    if (type == 0)
                    {
                        Title = LocalTranslationHelper.Localize("MarkHolidays").ToString();

                        // Because _totalVacationsMarked was just re-parsed from the DTO, the
                        // selection is added once per run rather than accumulating across calls.
                        _totalVacationsMarked = selected + _totalVacationsMarked;
                    }
                    else if (type == 1)
                    {
                        Title = LocalTranslationHelper.Localize("MarkHalfDayHolidays").ToString();
                        // Half-day mode counts each date as 0.5. For example, 10 marked and 3
                        // selected gives 11.5.
                        _totalVacationsMarked = ((selected / 2) + _totalVacationsMarked);
                    }
                    else if (type == 2)
                    {
                        Title = LocalTranslationHelper.Localize("Deselect").ToString();
                    }
                    else if (type == 3)
                    {
                        Title = LocalTranslationHelper.Localize("ApproveVacation").ToString();
                    }

                    // A plain {0} format uses the current culture, so a value such as 11.5 may be
                    // shown with a comma.
                    this.LabelTotal = string.Format("{0}", _totalVacations);
                    this.LabelDays = string.Format("{0}", _totalOrder);
                    this.LabelVacationMarked = string.Format("{0}", _totalVacationsMarked);
                    this.LabelVacationApproved = string.Format("{0}", _totalVacationsApproved);
                    this.LabelBalance = string.Format("{0}", _absenceAsVacations);
                    this.LabelVacationNextyear = string.Format("{0}", _numberDaysNextYear);
                    this.LabelCount = string.Format("{0}", _numberAbsences);

                }
            }
            catch
            {
            }

        }

        public async void CheckSelectedDates()
        {
            if (VacationsWithoutSchedule == false)
            {
                if (SelectedDates != null && SelectedDates.Count > 0 && Events != null && Events.Count > 0)
                {
                    // Only dates whose month number equals Month are checked, whatever their year,
                    // so selections in other months are kept even without an event. The list is
                    // changed in place, so no property change is raised.
                    SelectedDates.RemoveAll(x => !Events.ContainsKey(x) && x.Month.Equals(this.Month));
                }
            }

            if (DontAllowCancelApprovedVacations)
            {
                // In deselect mode, the first selected date whose event indicator matches the
                // fixed colour is removed and a toast is shown. The loop then stops, so at most
                // one date is dropped per call.
                if(type == 2)
                {
                    foreach (var item in Events)
                    {
                        if (SelectedDates.Contains(item.Key))
                        {
                            var m = item.Value as DayEventCollection<AdvancedEventModel>;
                            if (m.EventIndicatorColor == Color.FromHex("#93C949"))
                            {
                                SelectedDates.Remove(item.Key);
                                UserDialogs.Instance.Toast($"Não pode desmarcar férias já aprovadas!");
                                break;
                            }
                        }
                    }
                }
            }
        }

        public async Task FetchEmployeeVacationsAsync(bool year = false)
        {
            // Events are replaced before the status is fetched. Labels are not recomputed here, so
            // they change only on the next UpdateStatusLabels call.
            Events = await LoadCalendarEvents.FetchEmployeeVacationsAsync(this.idEmployee, this.Year, this.Month, this.Day);
            VacationEmployeeStatus = await LoadCalendarEvents.FetchEmployeeVacationYearStatusAsync(this.idEmployee, this.Year);
        }
    }
}
