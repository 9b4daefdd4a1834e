/*
 * A popup for adding or editing one employee's movement, filled from the model it is given. Save
 * turns the chosen type's index into a type OID, joins the picked date and time, and sends the
 * movement to the movements service with the signed-in user's ids and client. A GUID reply counts
 * as success; any other reply is shown as a message and the popup stays open. Callers await
 * ResultFromPopUp, which completes when the popup leaves the screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Models.Common;
using access.track.Models.Moviments;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace access.track.Views.Attendance
{
    /// <summary>
    /// A movement added or edited by hand for one employee: date, time, type, task and justification.
    /// </summary>
    public partial class AttendanceEditMovementView : PopupPage
    {
        /// <summary>
        /// Completed when the popup leaves the screen, so a caller awaiting ResultFromPopUp goes on:
        /// true once the movement is saved.
        /// </summary>
        public static TaskCompletionSource<bool> popupTask;

        /// <summary>
        /// Kept in the same order as the label keys given to typePicker, so a picker index doubles
        /// as an index into this array.
        /// </summary>
        private static readonly string[] MovementTypes =
        {
            StaticOidsTimetrack.oidMovimentsTypeEntryWork, StaticOidsTimetrack.oidMovimentsTypeExitForBreak, StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak,
            StaticOidsTimetrack.oidMovimentsTypeExitWork, StaticOidsTimetrack.oidMovimentsTypeTaskStart, StaticOidsTimetrack.oidMovimentsTypeTaskStop
        };

        private readonly IMovimentsAppService _movimentsAppService = DependencyResolver.Resolve<IMovimentsAppService>();
        private readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        private readonly MovimentsListModel _movement;

        public AttendanceEditMovementView(MovimentsListModel pMovement, bool pIsNew)
        {
            InitializeComponent();
            // The field is static, so each new popup replaces the completion source of the one
            // before; a caller must await ResultFromPopUp on the instance it just built.
            popupTask = new TaskCompletionSource<bool>();
            _movement = pMovement;

            employeeLabel.Text = $"{pMovement.Number} {pMovement.FullName}";
            datePicker.Date = pMovement.FullDate.Date;
            timePicker.Time = pMovement.FullDate.TimeOfDay;
            typePicker.ItemsSource = new[] { "EntryWork", "ExitForBreak", "EntryAfterBreak", "ExitWork", "TaskStart", "TaskStop" }.Select(LocalTranslationHelper.Localize).ToList();
            // A movement whose Oid matches none of the types gives -1, which leaves the picker
            // empty, so Save refuses until a type is chosen.
            typePicker.SelectedIndex = Array.FindIndex(MovementTypes, t => string.Equals(t, pMovement.Oid, StringComparison.OrdinalIgnoreCase));
            workCodeEntry.Text = pMovement.WorkCode;
            justificationEntry.Text = pMovement.Justification;
        }

        public async Task<bool> ResultFromPopUp()
        {
            return await popupTask.Task;
        }

        private async void SaveButton_Clicked(object sender, EventArgs e)
        {
            // With no type selected, indexing MovementTypes would throw, so the user is warned
            // instead.
            if (typePicker.SelectedIndex < 0)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("UnknownMovement"));
                return;
            }
            try
            {
                var user = _accessTokenManager.ResultLogin.UserDto;
                // The date picker's midnight plus the time picker's offset gives the full
                // timestamp, for example 2 March 00:00 + 08:30 is 2 March 08:30. An empty work
                // code is sent as "0".
                var result = await _movimentsAppService.addOrEditMovimentFromTimeTrackMobileManual(_movement.IdMoviment ?? "", datePicker.Date + timePicker.Time,
                    _movement.IdEmployee, MovementTypes[typePicker.SelectedIndex], "", "", user.IdUsers.ToString(), justificationEntry.Text ?? "",
                    string.IsNullOrEmpty(workCodeEntry.Text) ? "0" : workCodeEntry.Text, _movement.Latitude ?? "", _movement.Longitude ?? "", user.Client,
                    true, user.IdEmployees.ToString(), true, false);
                // Only a GUID reply counts as saved; any other text is used as a translation key
                // for the message, and a null reply shows the generic error.
                if (!Guid.TryParse(result, out _))
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize(result ?? "ErrorProcessingRequest"));
                    return;
                }
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("MovementAddedSuccessfully"));
                // The result is set before the pop, so the TrySetResult(false) in OnDisappearing
                // that follows has no effect and the caller gets true.
                popupTask.TrySetResult(true);
                await PopupNavigation.Instance.PopAsync();
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(ex.Message);
            }
        }

        private async void CancelButton_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Covers Cancel and any other way the popup closes; once Save has set true, this call
            // does nothing.
            popupTask.TrySetResult(false);
        }
    }
}
