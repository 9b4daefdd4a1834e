/*
 * Edits an absence in a popup, either a new one or the one passed in, together with its
 * justification files. The constructor fills the reason and employee pickers and, for an existing
 * absence, the form fields. OnAppearing then adds the stored justifications to _files. New files
 * from the file picker or the camera join the same list. OK uploads every new file under a path
 * built from the employee id, then saves through AddNewAbsences or UpdateAbsences with that path,
 * and closes the popup only when the save reports success.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using access.track.ApiClient;
using access.track.Common;
using access.track.Core.Dependency;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Models.Absences;
using access.track.Services;
using access.track.UI;
using Acr.UserDialogs;
using MvvmHelpers;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using track.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace access.track.Views
{
    /// <summary>
    /// Requests a new absence, or edits the one given, with its justification files: the stored ones (open, delete)
    /// and the ones picked or photographed here, uploaded on OK into the folder the save claims.
    /// </summary>
    public partial class AbsencesAddFilesView : PopupPage
    {
        /// <summary>
        /// A stored file has Id set and Local null; a newly added file has Local set and Id null.
        /// </summary>
        private class JustificationFile
        {
            public string Id;
            public FileResult Local;
            /// <summary>
            /// A property, not a field, because Xamarin.Forms bindings in the list can read only
            /// properties.
            /// </summary>
            public string FileName { get; set; }
        }

        /// <summary>
        /// Resolved when the field is initialised, before the constructor body runs.
        /// </summary>
        private readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        private readonly IAbsencesAppService _absencesAppService = DependencyResolver.Resolve<IAbsencesAppService>();
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;
        private readonly AbsencesListModel _absence;
        private readonly ObservableCollection<JustificationFile> _files = new ObservableCollection<JustificationFile>();
        /// <summary>
        /// Stays null when no employee matches, and okBtn_Clicked then refuses to save.
        /// </summary>
        private EmployeeResult _employee;

        private string Client => _accessTokenManager.ResultLogin.UserDto.Client;

        public AbsencesAddFilesView(ProxyFileUploadControllerService pProxyFileUploadControllerService, ObservableRangeCollection<ReasonsListModel> pReasons, AbsencesListModel pSelectedAbsence = null)
        {
            InitializeComponent();
            _proxyFileUploadControllerService = pProxyFileUploadControllerService;
            _absence = pSelectedAbsence;
            var login = _accessTokenManager.ResultLogin;

            reasonPicker.ItemsSource = pReasons;
            // The absence's reason is selected when found, otherwise the first one. A new absence
            // gets the first reason, and an empty list makes First throw.
            reasonPicker.SelectedItem = pReasons.FirstOrDefault(r => r.idReasons == _absence?.idReasons) ?? pReasons.First();
            employeePicker.IsEnabled = !login.UserDto.OnlyIsData;
            // An existing absence whose employee is missing from the login list leaves the picker
            // empty.
            SetEmployee(_absence == null ? login.Employee : login.EmployeeList.FirstOrDefault(x => x.IdEmployees == Guid.Parse(_absence.idEmployee)));
            filesListView.ItemsSource = _files;

            // AddNewAbsences takes no hours or minutes: they are kept by UpdateAbsences only.
            hoursLayout.IsVisible = _absence != null;
            // The hour and minute fields are filled only for an existing absence, matching
            // hoursLayout being shown only then.
            if (_absence != null)
            {
                startDateEntry.Date = Convert.ToDateTime(_absence.startDate);
                endDateEntry.Date = Convert.ToDateTime(_absence.endDate);
                // Keeps the text before the first space, so "8 x" becomes "8".
                hoursEntry.Text = _absence.hours.Split(' ')[0];
                minutesEntry.Text = _absence.minutes.Split(' ')[0];
                commentsEntry.Text = _absence.comments;
            }
        }

        protected override async void OnAppearing()
        {
            // A new absence has no stored files to load.
            if (_absence == null)
                return;
            try
            {
                var stored = await _absencesAppService.GetJustificationNameFromDatabase(_absence.idAbsences, Client);
                // A null table adds nothing.
                foreach (DataRow row in stored?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                    _files.Add(new JustificationFile { Id = row["idAbsencesJustification"].ToString(), FileName = row["fileName"].ToString() });
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingData"));
            }
        }

        private void SetEmployee(EmployeeResult employee)
        {
            _employee = employee;
            employeePicker.Text = employee?.Name;
        }

        private void AddLocalFile(FileResult file)
        {
            // Files are compared by full path, so the same local file is added only once. Stored
            // entries have no Local, so they never block an addition.
            if (!_files.Any(f => f.Local?.FullPath == file.FullPath))
                _files.Add(new JustificationFile { Local = file, FileName = file.FileName });
        }

        private async void employeePicker_Clicked(object sender, EventArgs e)
        {
            var popUpPage = new PopUpEmployeesPickerView(new ObservableRangeCollection<EmployeeResult>(_accessTokenManager.ResultLogin.EmployeeList), true, false);
            await PopupNavigation.Instance.PushAsync(popUpPage);
            // Only the first selected employee is used. A null result, or nothing selected, keeps
            // the current employee.
            var chosen = (await popUpPage.ResultFromPopUp())?.FirstOrDefault(x => x.IsSelected);
            if (chosen != null)
                SetEmployee(chosen);
        }

        private async void filesButton_Clicked(object sender, EventArgs e)
        {
            if (!DependencyService.Get<IDeviceOrientationService>().IsStorageReadEnabled())
            {
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("StoragePermissionRequired"));
                return;
            }
            try
            {
                // The flag is set for the duration of the picker and cleared in the finally block,
                // even if picking throws.
                App.openFiles = true;
                // A cancelled pick returning null adds nothing.
                foreach (var file in await FilePicker.PickMultipleAsync() ?? Enumerable.Empty<FileResult>())
                    AddLocalFile(file);
            }
            finally
            {
                App.openFiles = false;
            }
        }

        private async void cameraButton_Clicked(object sender, EventArgs e)
        {
            await CrossMedia.Current.Initialize();
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("CameraNotAvailable"));
                return;
            }
            // The file name carries a timestamp down to the second. A cancelled capture returns
            // null and adds nothing.
            var photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions { Directory = "FotosJustificacoes", Name = $"ausencia_{DateTime.Now:yyyyMMdd_HHmmss}.jpg", PhotoSize = PhotoSize.Medium });
            if (photo != null)
                AddLocalFile(new FileResult(photo.Path));
        }

        private async void deleteFileButton_Clicked(object sender, EventArgs e)
        {
            if (!(filesListView.SelectedItem is JustificationFile file))
                return;
            // A stored file is deleted on the server first; a count of zero or less shows an alert
            // and keeps the entry. A local file is only removed from the list.
            if (file.Id != null && await _absencesAppService.DeleteJustificationFromDatabase(file.Id, Client) <= 0)
            {
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                return;
            }
            _files.Remove(file);
        }

        private async void filesListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var file = (JustificationFile)e.Item;
            // Files that have not been uploaded have no Id and do not open.
            if (file.Id == null)
                return;
            var dto = await _absencesAppService.GetJustificationFileFromDatabaseById(file.Id, Client);
            // The download address takes one of two forms, chosen by ApiUrlConfig.NewApi.
            if (dto != null)
                await Launcher.OpenAsync(new Uri(ApiUrlConfig.NewApi
                    ? $"{ApiUrlConfig.BaseUrl}/{dto.FileToken}/{dto.FileName}"
                    : $"{ApiUrlConfig.BaseUrl}File/DownloadTempFile?FileName={dto.FileName}&fileType={dto.FileType}&fileToken={dto.FileToken}"));
        }

        private async void okBtn_Clicked(object sender, EventArgs e)
        {
            var userDto = _accessTokenManager.ResultLogin.UserDto;
            if (_employee == null)
            {
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectAnEmployee"));
                return;
            }
            var reason = (ReasonsListModel)reasonPicker.SelectedItem;
            DateTime start = startDateEntry.Date, end = endDateEntry.Date;
            // Counts both ends of the range, so from the 3rd to the 5th gives 3 days.
            var days = (int)(end - start).TotalDays + 1;
            var idEmployee = _employee.IdEmployees.ToString();
            // Only files added in this session are uploaded; stored ones are already on the
            // server.
            var pending = _files.Where(f => f.Local != null).ToList();
            // Uploads wait on the server under this folder until the add or update call claims them.
            var path = pending.Any() ? idEmployee.Substring(0, 5) : "";
            // Text that does not parse, empty included, gives 0.
            int.TryParse(hoursEntry.Text, out var hours);
            int.TryParse(minutesEntry.Text, out var minutes);

            try
            {
                var saved = false;
                // saved is set inside the busy callback and read after it returns.
                await UserDialogHelper.SetBusyAsync(async () =>
                {
                    foreach (var file in pending)
                    {
                        // Each stream is disposed once its upload finishes.
                        using (var stream = await file.Local.OpenReadAsync())
                            await _proxyFileUploadControllerService.UploadFile(content =>
                            {
                                content.AddFile(file.FileName, stream, file.FileName, bufferSize: 4096);
                                // Every upload gets a new file token.
                                content.AddString(nameof(UploadFileInput.FileToken), Guid.NewGuid().ToString());
                                content.AddString(nameof(UploadFileInput.FileType), file.Local.ContentType);
                                content.AddString(nameof(UploadFileInput.FileName), file.FileName);
                                content.AddString(nameof(UploadFileInput.LocalSave), "true");
                                content.AddString(nameof(UploadFileInput.Path), path);
                            });
                    }

                    // An add counts as saved when the returned text parses as a Guid, and an
                    // update when it reports more than zero rows. The "1" or "0" flag tells
                    // whether files were uploaded.
                    saved = _absence == null
                        ? Guid.TryParse(await _absencesAppService.AddNewAbsences("", userDto.IdEmployees.ToString(), idEmployee, start, end, reason.idReasons, days, commentsEntry.Text, pending.Any() ? "1" : "0",
                            userDto.AutomaticApproval, false, userDto.OnlyIsData, path, Client), out _)
                        : await _absencesAppService.UpdateAbsences(_absence.idAbsences, start, end, days, reason.idReasons, commentsEntry.Text, _absence.approved, hours, minutes, idEmployee,
                            path, _absence.approved, Client) > 0;
                });

                // The popup closes only on a successful save, so a failure keeps the form open for
                // another try.
                if (saved)
                    await PopupNavigation.Instance.PopAsync();
                else
                    UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("ErrorProcessingOrder"));
            }
            catch (Exception)
            {
                // An exception that reaches this point, whether from an upload or the save, shows
                // the same alert as a failed save.
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("ErrorProcessingOrder"));
            }
        }

        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
