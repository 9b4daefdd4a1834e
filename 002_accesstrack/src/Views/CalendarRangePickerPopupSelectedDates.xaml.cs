/*
 * Shows a popup page for picking a calendar date range and hands the result back through a
 * caller-supplied callback. The constructor takes the view model that the XAML sets as
 * BindingContext, copies the employee, date and vacation parameters onto it, and then starts its
 * status load. While the page is visible, the view model's Closed event is wired to the callback,
 * so closing the view model delivers a CalendarRangePickerResult to the caller.
 */
using access.track.Models.Calendar;
using access.track.ViewModels;
using Rg.Plugins.Popup.Pages;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarRangePickerPopupSelectedDates : PopupPage
    {
        /// <summary>
        /// Supplied by the caller; it only receives results while the page is on screen, because it
        /// is attached to the view model's Closed event in OnAppearing.
        /// </summary>
        private readonly Action<CalendarRangePickerResult> _onClosedPopup;
        private CalendarRangePickerPopupSelectedDatesViewModel _viewModel;

        public CalendarRangePickerPopupSelectedDates(
                                        Action<CalendarRangePickerResult> onClosedPopup,
                                        Xamarin.Plugin.Calendar.Models.EventCollection Events,
                                         Dalbevia.Dtos.VacationEmployeeStatusDto vacationEmployeeStatus,
                                         int type,
                                         string idEmployee,
                                         int year,
                                         int month,
                                         DateTime minimumDateToMark,
                                         bool vacationsWithoutSchedule,
                                         bool dontAllowCancelApprovedVacations
            )
        {
            _onClosedPopup = onClosedPopup;
            // This must run first, because the BindingContext read next is created by the XAML; if
            // that context is not a CalendarRangePickerPopupSelectedDatesViewModel, _viewModel is
            // null and the assignments below throw.
            InitializeComponent();
            _viewModel = this.BindingContext as CalendarRangePickerPopupSelectedDatesViewModel;
            this.BindingContext = _viewModel;
            _viewModel.Events = Events;
            _viewModel.VacationEmployeeStatus = vacationEmployeeStatus;
            _viewModel.type = type;
            _viewModel.idEmployee = idEmployee;
            _viewModel.Month = month;
            _viewModel.Year = year;
            _viewModel.MinimumDate = minimumDateToMark;
            _viewModel.VacationsWithoutSchedule = vacationsWithoutSchedule;
            _viewModel.DontAllowCancelApprovedVacations = dontAllowCancelApprovedVacations;
            // Runs after every property is set, so the load sees the final month, year and
            // employee values.
            _viewModel.LoadStatusCommand.Execute(null);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var viewModel = this.BindingContext as CalendarRangePickerPopupSelectedDatesViewModel;
            // Paired with the removal in OnDisappearing, so showing the page again does not attach
            // the callback a second time.
            if (viewModel != null) viewModel.Closed += this._onClosedPopup;
        }
        protected override void OnDisappearing()
        {
            var viewModel = this.BindingContext as CalendarRangePickerPopupSelectedDatesViewModel;
            if (viewModel != null) viewModel.Closed -= this._onClosedPopup;

            base.OnDisappearing();
        }
    }
}
