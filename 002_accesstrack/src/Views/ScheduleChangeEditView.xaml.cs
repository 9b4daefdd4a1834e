/*
 * A popup page for creating or editing a schedule change request. The user picks an employee, a
 * date, a new schedule and a description, and the page shows the employee's current schedule for
 * that date. The constructor seeds defaults from the login result and selects an employee.
 * OnAppearing loads the schedule list and then applies the stored request's values. Changing the
 * employee or the date reloads the current schedule. On OK the shared _scheduleChange object is
 * filled from the controls and sent to the add or update service call, chosen by its IsNew flag.
 */
using Abp.Dependency;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Services;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using access.track.Dalbevia;
using Acr.UserDialogs;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using access.track.UI;
using System.Threading.Tasks;
using Xamarin.Forms;
using time.track.logic.Dtos;
using Device = Xamarin.Forms.Device;
using System.ComponentModel;

namespace access.track.Views
{
    public partial class ScheduleChangeEditView : Rg.Plugins.Popup.Pages.PopupPage, IXamarinView, ITransientDependency,INotifyPropertyChanged
    {
        /// <summary>
        /// These services are resolved in field initializers, which run before the constructor
        /// body, so they are ready when the constructor calls LoadCurrentSchedule through the
        /// SelectedEmployee setter.
        /// </summary>
        private readonly IApplicationContext _applicationContext = DependencyResolver.Resolve<IApplicationContext>();
        private readonly IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
        /// <summary>
        /// The token manager's ResultLogin supplies the client, the logged-in user's employee id
        /// and the employee list used by every service call on this page.
        /// </summary>
        private readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        private readonly INavigationService _navigationAppService = DependencyResolver.Resolve<INavigationService>();
        private readonly IEmployeesAppService _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();
        private readonly IScheduleChangeAppService _scheduleChangeAppService = DependencyResolver.Resolve<IScheduleChangeAppService>();

        private Guid idEmployee;
        /// <summary>
        /// The request being edited. LoadCurrentSchedule writes IdScheduleBefore into it, and
        /// okBtn_Clicked fills every other field before saving.
        /// </summary>
        private ScheduleChangeDto _scheduleChange;
        /// <summary>
        /// Stays null until LoadSchedules receives a non-empty list, and LoadScheduleChangeDetails
        /// searches it for the saved target schedule.
        /// </summary>
        private ObservableRangeCollection<ScheduleDto> Schedules;
        private global::track.Models.EmployeeResult _selectedEmployee;
        private ScheduleDto _selectedSchedule;
        private bool _buttonPressPermission;
        private bool updated = false;
        private DateTime _selectedDate;
        /// <summary>
        /// Seeded from the login's employee list in the constructor, and replaced wholesale by the
        /// result of the employee picker popup.
        /// </summary>
        private ObservableRangeCollection<global::track.Models.EmployeeResult> EmployeesListPicker = new ObservableRangeCollection<global::track.Models.EmployeeResult>();


        public global::track.Models.EmployeeResult SelectedEmployee
        {
            get => _selectedEmployee;
            // The setter stores the value, raises the change and updates the button text. It then
            // starts LoadCurrentSchedule without waiting for it, so the current schedule label
            // fills in after the setter returns.
            set
            {
                _selectedEmployee = value;
                RaisePropertyChanged("SelectedEmployee");
                employeePicker.Text = SelectedEmployee?.Name;
                LoadCurrentSchedule();
            }
        }
        public ScheduleDto SelectedSchedule
        {
            get => _selectedSchedule;
            // Only a non-null value is pushed into schedulePicker, so setting null leaves the
            // picker's visible selection unchanged.
            set
            {
                _selectedSchedule = value;
                RaisePropertyChanged("SelectedSchedule");

                // Set the selected item in the Picker
                if (_selectedSchedule != null)
                {
                    schedulePicker.SelectedItem = _selectedSchedule;
                }
            }
        }

        public bool ButtonPressPermission
        {
            get => _buttonPressPermission;
            set
            {
                _buttonPressPermission = value;
                RaisePropertyChanged("ButtonPressPermission");
            }
        }

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set
            {
                // Assigning the same date again raises no change and starts no reload.
                if (_selectedDate != value)
                {
                    _selectedDate = value;
                    RaisePropertyChanged("SelectedDate");
                    OnSelectedDateChanged(); // Trigger actions after date is changed
                }
            }
        }

        // Reload the current schedule when SelectedDate changes
        private async Task OnSelectedDateChanged()
        {
            // Runs LoadCurrentSchedule, which reads dateEntry.Date and not SelectedDate.
            await LoadCurrentSchedule();
        }

        /// <summary>
        /// Filled by LoadCurrentSchedule. okBtn_Clicked reads its IdSchedules string to set
        /// IdScheduleBefore, or uses Guid.Empty when it is null.
        /// </summary>
        public EmployeeCalendar CurrentSchedule { get; private set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Order matters here. _scheduleChange and dateEntry.Date are set before SelectedEmployee
        /// because that setter starts LoadCurrentSchedule, which reads the date and writes into
        /// _scheduleChange. A null argument becomes a fresh DTO, so later code can always write to
        /// it.
        /// </summary>
        public ScheduleChangeEditView(ScheduleChangeDto scheduleChangeDto)
        {
            InitializeComponent();

            if (ThemeService.Instance.IsDarkTheme())
            {
                closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
            }

            idEmployee = this._accessTokenManager.ResultLogin.UserDto.IdEmployees;
            _scheduleChange = scheduleChangeDto ?? new ScheduleChangeDto();

            dateEntry.Date = DateTime.Now;
            var employee = this._accessTokenManager.ResultLogin.Employee;
            // When the login carries no Employee, a placeholder with a fixed id and name is used,
            // so SelectedEmployee is non-null once the constructor finishes.
            if (employee == null)
            {
                employee = new global::track.Models.EmployeeResult();
                employee.IdEmployees = new Guid("4a4ba34f-3395-4544-843c-db227dd9c1fc");
                employee.Name = "dalbevia";
            }
            SelectedEmployee = employee;

            // Filled after the initial selection. LoadScheduleChangeDetails looks employees up in
            // this list later.
            EmployeesListPicker.AddRange(_accessTokenManager.ResultLogin.EmployeeList);


            loadLanguageResources();
            // Bindings in the markup resolve against this page's own properties, such as
            // ButtonPressPermission.
            this.BindingContext = this;
        }
        /// <summary>
        /// The schedule list must load before LoadScheduleChangeDetails, because that method looks
        /// up IdScheduleAfter in Schedules. Both run under a busy indicator, and any exception is
        /// shown through HandleError.
        /// </summary>
        protected async override void OnAppearing()
        {
            try
            {
                dateEntry.Date = DateTime.Now;
                await UserDialogHelper.SetBusyAsync(async () =>
                {
                    // Load the list of schedules
                    await LoadSchedules();

                    // Load details of the schedule change if it's an edit
                    await LoadScheduleChangeDetails();
                });
            }
            catch (Exception ex)
            {
                // Handle exceptions (e.g., show an alert)
                await HandleError(ex);
            }
        }

        private async Task LoadSchedules()
        {
            try
            {
                // Get the list of schedules from the service
                var result = await _scheduleChangeAppService.GetAllSchedule(_accessTokenManager.ResultLogin.UserDto.Client);

                // A null or empty result leaves Schedules and the picker's ItemsSource as they
                // were.
                if (result != null && result.Count > 0)
                {
                    Schedules = new ObservableRangeCollection<ScheduleDto>();
                    Schedules.AddRange(result);

                    // Update the ItemsSource for the Picker
                    schedulePicker.ItemsSource = Schedules;
                }
            }
            catch (Exception ex)
            {
                await HandleError(ex);
            }

        }

        private async Task LoadCurrentSchedule()
        {
            try
            {
                if (SelectedEmployee != null)
                {
                    // The query uses the client, the selected employee's id and the date currently
                    // shown in the date picker.
                    CurrentSchedule = await _scheduleChangeAppService.GetScheduleByEmployeeAndDate(this._accessTokenManager.ResultLogin.UserDto.Client, SelectedEmployee.IdEmployees, dateEntry.Date);
                    if (CurrentSchedule != null)
                    {
                        currentScheduleValue.Text = CurrentSchedule.ScheduleName;
                        // IdSchedules is a string here and is parsed into a Guid. A string that
                        // isn't a valid Guid throws a FormatException, which the catch below shows
                        // as an alert. When the service returns null, the label and
                        // IdScheduleBefore keep their earlier values.
                        _scheduleChange.IdScheduleBefore = Guid.Parse(CurrentSchedule.IdSchedules);
                    }
                }

            }
            catch (Exception ex)
            {
                await HandleError(ex);
            }

        }

        private async Task LoadScheduleChangeDetails()
        {
            if (_scheduleChange != null)
            {
               
                // The picker's date and the description are overwritten with the stored request's
                // values, replacing the current date set in OnAppearing.
                dateEntry.Date = _scheduleChange.Date;
                descricaoEntry.Text = _scheduleChange.Comments;

                if (_scheduleChange.IdEmployee != Guid.Empty) {
                    // A request that names an employee selects the matching list entry. If none
                    // matches, the selection made in the constructor stays.
                    var employee = EmployeesListPicker.FirstOrDefault(emp => emp.IdEmployees == _scheduleChange.IdEmployee);

                    if (employee != null)
                    {
                        SelectedEmployee = employee;
                    }
                }
                else
                {
                    // A request with no employee falls back to the logged-in user's entry. This
                    // sets SelectedEmployee to null when that user is not in the list. Each
                    // assignment here starts another current-schedule reload.
                    SelectedEmployee = EmployeesListPicker.FirstOrDefault(emp => emp.IdEmployees == _accessTokenManager.ResultLogin.UserDto.IdEmployees);
                }


                // Pre-select the schedule in the picker
                if (_scheduleChange.IdScheduleAfter != Guid.Empty)
                {
                    // The target schedule is matched by Guid. If none is found, nothing is
                    // preselected.
                    var schedule = Schedules.FirstOrDefault(s => s.IdSchedules == _scheduleChange.IdScheduleAfter);
                    if (schedule != null)
                    {
                        // Set the picker's SelectedItem property
                        SelectedSchedule = schedule;
                    }
                }
            }


        }

        private void loadLanguageResources()
        {

            // Each caption is looked up by key, and the field labels get a trailing colon.
            lblTitle.Text = LocalTranslationHelper.Localize("AskExchange");
            descricaoLabel.Text = LocalTranslationHelper.Localize("Description") + ":";
            dateLabel.Text = LocalTranslationHelper.Localize("Date") + ":";
            newScheduleLabel.Text = LocalTranslationHelper.Localize("Schedule") + ":";
        }

        private async void dateEntry_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Picking a date reloads the selected employee's schedule for that day.
            await LoadCurrentSchedule();
        }

        private async void okBtn_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Validate SelectedEmployee and SelectedSchedule
                if (SelectedEmployee == null)
                {
                    // The alert is not awaited, and the method returns, so nothing is saved.
                    UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("EmployeeRequired"));
                    return;
                }
                if (SelectedSchedule == null)
                {
                    UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("ScheduleRequired"));
                    return;
                }

                // Determine the employee ID
                idEmployee = SelectedEmployee != null ? SelectedEmployee.IdEmployees : _accessTokenManager.ResultLogin.UserDto.IdEmployees;

                // Prepare the ScheduleChangeDto object
                _scheduleChange.Date = dateEntry.Date;
                // Day, Month and Year repeat the calendar parts of Date in separate fields.
                _scheduleChange.Day = dateEntry.Date.Day;
                _scheduleChange.Month = dateEntry.Date.Month;
                _scheduleChange.Year = dateEntry.Date.Year;
                _scheduleChange.IdEmployee = SelectedEmployee.IdEmployees;
                // IdScheduleBefore is recomputed from CurrentSchedule here rather than kept from
                // LoadCurrentSchedule, so a missing current schedule saves Guid.Empty.
                _scheduleChange.IdScheduleBefore = CurrentSchedule != null ? Guid.Parse(CurrentSchedule.IdSchedules) : Guid.Empty;
                _scheduleChange.IdScheduleAfter = SelectedSchedule.IdSchedules;
                _scheduleChange.Comments = descricaoEntry.Text;
                _scheduleChange.UpdatedAt = DateTime.Now;

                // Save the change or update existing one
                if (_scheduleChange.IsNew == false)  // Update existing schedule change
                {
                    var result = await _scheduleChangeAppService.UpdateScheduleChange(this._accessTokenManager.ResultLogin.UserDto.Client, _scheduleChange);
                    if (result)
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.RequestUpdatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                        // PopAllAsync closes every open popup, not just this one. When the save
                        // reports false, the page stays open so the user can retry.
                        if (PopupNavigation.Instance.PopupStack.Any())
                        {
                            await PopupNavigation.PopAllAsync(true);
                        }
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
                    }
                }
                else  // Create new schedule change
                {
                    var result = await _scheduleChangeAppService.AddScheduleChange(this._accessTokenManager.ResultLogin.UserDto.Client, _scheduleChange);
                    if (result)
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.OrderCreatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                        if (PopupNavigation.Instance.PopupStack.Any())
                        {
                            await PopupNavigation.PopAllAsync(true);
                        }
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
                    }
                }


            }
            catch (Exception ex)
            {
                await HandleError(ex);
            }
        }

        /// <summary>
        /// Closes all popups without saving anything.
        /// </summary>
        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                await PopupNavigation.PopAllAsync(true);
            }
        }

        private async void employeePicker_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared while the employee popup is open and restored in finally,
                // even when an exception is thrown and ignored.
                ButtonPressPermission = false;
                PopUpEmployeesPickerView popUpPage;

                if (EmployeesListPicker != null && EmployeesListPicker.Count > 0)
                {
                    // The current list is passed in when it has entries, so the popup starts from
                    // the existing choices. Otherwise the popup is built without a list.
                    popUpPage = new PopUpEmployeesPickerView(EmployeesListPicker, true, false);
                }
                else
                {
                    popUpPage = new PopUpEmployeesPickerView(true, false);
                }

                await PopupNavigation.Instance.PushAsync(popUpPage);

                // Waits until the popup reports its result. A null or empty result leaves the
                // current selection as it is.
                var resultFromPopUp = await popUpPage.ResultFromPopUp();

                if (resultFromPopUp != null && resultFromPopUp.Count > 0)
                {
                    EmployeesListPicker.Clear();
                    EmployeesListPicker = resultFromPopUp;
                    // The first entry marked IsSelected becomes the employee, which also triggers
                    // a current-schedule reload.
                    SelectedEmployee = EmployeesListPicker.Where(x => x.IsSelected).FirstOrDefault();
                    employeePicker.Text = SelectedEmployee.Name;
                }
            }
            catch
            {
                //nothing
            }
            finally
            {
                ButtonPressPermission = true;
            }
        }


        private async Task HandleError(Exception ex)
        {
            // The exception message is shown with localized Error and Ok captions.
            await UserDialogs.Instance.AlertAsync(ex.Message, LocalTranslationHelper.Localize("Error"), LocalTranslationHelper.Localize("Ok"));
        }

        private void schedulePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast yields null for an item that is not a ScheduleDto, and a null
            // selection is ignored before the cast.
            if (schedulePicker.SelectedItem != null)
                SelectedSchedule = schedulePicker.SelectedItem as ScheduleDto;
        }
    }

}
