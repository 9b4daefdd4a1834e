/*
 * Shows a popup for creating or editing a material request, with its description, size, quantity,
 * option, employee, attachments and message thread. When it appears, it picks the employee and
 * then loads the request's saved files, its messages and the option list from the employees app
 * service, each call keyed by the request id and the logged-in client. Files chosen from storage
 * or taken with the camera stay local until OK. OK uploads them, updates or adds the request,
 * posts flagged messages, completes the shared popupTask and closes every popup. Callers push the
 * page and then await ResultFromPopUp, which creates that task; a request id of "-1" marks a
 * request not yet saved.
 */
using Abp.Dependency;
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using time.track.logic.Dtos;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using access.track.ApiClient;
using access.track.Commands;
using access.track.Common;
using access.track.Core.Dependency;
using access.track.Dto;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;
using access.track.Models.Employees;
using access.track.Models.MaterialRequest;
using access.track.Services;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using track.Models;

namespace access.track.Views
{
    public partial class MaterialRequestAddFilesView : PopupPage, IXamarinView, ITransientDependency, INotifyPropertyChanged
    {
        /// <summary>
        /// Files picked or photographed since the page appeared. They are uploaded only when OK is
        /// pressed, and cleanBtn empties the list.
        /// </summary>
        private List<FileResult> localfilesListPicker;
        /// <summary>
        /// Starts as the logged-in user's employee id. okBtn overwrites it with the selected
        /// employee's id before saving.
        /// </summary>
        string idEmployee;
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;
        /// <summary>
        /// Rows of files already stored for the request. cleanBtn asks for confirmation only when
        /// this table holds at least one row.
        /// </summary>
        private DataTable dtJustificationsFiles;
        private DataTable dtMaterialRequestMessages;
        private EmployeeResult _selectedEmployee;
        private bool _buttonPressPermission = false;
        private string fileFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "time");
        private readonly IApplicationContext _applicationContext = DependencyResolver.Resolve<IApplicationContext>();

        private readonly IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();

        private readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        private readonly INavigationService _navigationAppService = DependencyResolver.Resolve<INavigationService>();
        private readonly IEmployeesAppService _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();
        private EmployeesListStorageModel _employeesFromStorage = new();

        private MvvmHelpers.ObservableRangeCollection<MaterialRequestAttachmentDto> materialRequestFilesList = new();
        private List<MaterialRequestOptions> _materialRequestOptionsList;
        private MaterialRequestOptions _selectedMaterialRequestOptions;
        /// <summary>
        /// "-1" means no saved request. okBtn also sets it to "-1" when an update fails, and it can
        /// hold "-99" after an add; the final check treats both as failure.
        /// </summary>
        private string _idMaterialRequest = "-1";
        private MaterialRequestListModel _materialRequest;

        /// <summary>
        /// Employee list handed to the picker popup. employeePicker_Clicked replaces the whole
        /// collection with the popup's result.
        /// </summary>
        MvvmHelpers.ObservableRangeCollection<EmployeeResult> Employees = new();
        private MvvmHelpers.ObservableRangeCollection<MaterialRequestMessageListModel> _materialRequestMessageLists = new();
        /// <summary>
        /// The theme check swaps the close icon for its dark-theme variant. The request model may
        /// be null, which opens the page for a new request.
        /// </summary>
        public MaterialRequestAddFilesView(ProxyFileUploadControllerService proxyFileUploadControllerService, MaterialRequestListModel materialRequest)
        {
            InitializeComponent();
            if (ThemeService.Instance.IsDarkTheme())
            {
                closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
            }
            _proxyFileUploadControllerService = proxyFileUploadControllerService;
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
            _materialRequest = materialRequest;
        }

        protected override async void OnAppearing()
        {
            try
            {
                UserDialogs.Instance.ShowLoading();

                // When the request names an employee, that id is looked up in the logged-in user's
                // employee list. Otherwise the logged-in employee is used, with a fixed fallback
                // record when there is none.
                if (_materialRequest != null && !string.IsNullOrEmpty(_materialRequest.idEmployees))
                {
                    // A stored id that matches no listed employee leaves no employee
                    // selected.
                    SelectedEmployee = _accessTokenManager.ResultLogin.EmployeeList.Where(x => x.IdEmployees.Equals(Guid.Parse(_materialRequest.idEmployees))).FirstOrDefault();
                }
                else
                {
                    SelectedEmployee = _accessTokenManager.ResultLogin.Employee ?? new EmployeeResult() { IdEmployees = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fc"), Name = "dalbevia" };
                }
                // Runs before Employees is filled below, so on the first appearance the employee
                // lookup inside LoadMaterialRequestDetails finds an empty list and keeps the
                // selection made above.
                await LoadMaterialRequestDetails(_materialRequest);
                localfilesListPicker = new List<FileResult>();
                // Pull-to-refresh runs RefreshMessageBox off the UI thread. That method moves its
                // own list work back to the main thread.
                materialRequestMessageListView.RefreshCommand = new Command(async () =>
                {
                    await Task.Run(() => RefreshMessageBox());
                    IsBusy = false;
                });
                // Any exception in this method is swallowed. The finally block always hides the
                // loading dialog, whether loading succeeded or not.
                Employees.AddRange(_accessTokenManager.ResultLogin.EmployeeList, NotifyCollectionChangedAction.Add);

            }
            catch (Exception)
            {

            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Clears both lists first, so a reload never duplicates rows. With a null request only the
        /// option picker is filled, and the page stays set up for a new request.
        /// </summary>
        private async Task LoadMaterialRequestDetails(MaterialRequestListModel materialRequest)
        {
            try
            {
                materialRequestFilesList.Clear();
                materialRequestMessageLists.Clear();
                if (materialRequest != null)
                {
                    descricaoEntry.Text = materialRequest.description;
                    sizeEntry.Text = materialRequest.size;
                    quantityEntry.Text = materialRequest.quantity;
                    _idMaterialRequest = materialRequest.idMaterialRequest;

                    if (Employees != null && Employees.Count > 0)
                    {
                        // Matches on the string form of each employee id. If nothing matches,
                        // SelectedEmployee becomes null and its setter blanks the picker text.
                        SelectedEmployee = Employees.FirstOrDefault(x => x.IdEmployees.ToString() == materialRequest.idEmployees);
                        employeePicker.Text = SelectedEmployee?.Name;
                    }

                    dtJustificationsFiles = await _employeesAppService.GetMaterialRequestFiles(_idMaterialRequest, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (dtJustificationsFiles != null && dtJustificationsFiles.Rows.Count > 0)
                    {
                        // Each row becomes an attachment carrying the server file id. That id is
                        // what MaterialRequestFilesListView_ItemTapped later uses to fetch the
                        // file.
                        foreach (DataRow row in dtJustificationsFiles.Rows)
                        {
                            materialRequestFilesList.Add(new MaterialRequestAttachmentDto
                            {
                                Id = Guid.Parse((row["idMaterialRequestFiles"].ToString())),
                                FileName = row["fileName"].ToString(),
                            });
                        }
                        // ItemsSource is assigned only when rows exist. With no saved files the
                        // list view keeps whatever source it had.
                        MaterialRequestFilesListView.ItemsSource = materialRequestFilesList;
                    }

                    dtMaterialRequestMessages = await _employeesAppService.GetMaterialRequestMessages(_idMaterialRequest, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (dtMaterialRequestMessages != null && dtMaterialRequestMessages.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtMaterialRequestMessages.Rows)
                        {
                            materialRequestMessageLists.Add(new MaterialRequestMessageListModel
                            {
                                idMaterialRequestMessages = row["idMaterialRequestMessages"].ToString(),
                                number = row["number"].ToString(),
                                name = row["name"].ToString(),
                                message = row["message"].ToString(),
                                createdAt = row["createdAt"].ToString(),
                            });
                        }
                        materialRequestMessageListView.ItemsSource = materialRequestMessageLists;
                    }
                }
                // A "None" entry with an empty id is put at index 0. It is the default choice for
                // new requests, and okBtn reads its empty id as no option chosen.
                MaterialRequestOptionsList = await _employeesAppService.GetAllMaterialRequestOptions(_accessTokenManager.ResultLogin.UserDto.Client);
                SelectedMaterialRequestOptions = new MaterialRequestOptions { idMaterialRequestOptions = "", name = LocalTranslation.None };
                MaterialRequestOptionsList.Insert(0, SelectedMaterialRequestOptions);
                materialOptionCb.ItemsSource = MaterialRequestOptionsList;
                materialOptionCb.ItemDisplayBinding = new Binding("name");
                // Matching ignores case, so a stored "ABC" selects a listed "abc". If no entry
                // matches, FirstOrDefault gives null, IndexOf gives -1, and the picker shows
                // nothing selected.
                SelectedMaterialRequestOptions = materialRequest !=null && !string.IsNullOrEmpty(materialRequest.idMaterialRequestOptions) ? MaterialRequestOptionsList.Where(x => x.idMaterialRequestOptions.ToLower().Equals(materialRequest.idMaterialRequestOptions.ToLower())).FirstOrDefault() : MaterialRequestOptionsList.FirstOrDefault();
                materialOptionCb.SelectedItem =  SelectedMaterialRequestOptions;
                materialOptionCb.SelectedIndex = MaterialRequestOptionsList.IndexOf(SelectedMaterialRequestOptions);
            }
            catch (Exception)
            {
                // A failure in any of the loads stops the rest of this method, and its only
                // handling is to hide the loading dialog.
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Refetches only the messages. It is shared by pull-to-refresh, the refresh command and
        /// buttonNewMessage_Clicked after a message is posted.
        /// </summary>
        private async Task RefreshMessageBox()
        {
            try
            {
                IsBusy = true;
                // BeginInvokeOnMainThread returns at once, so the lines after this block run
                // before the messages are fetched. The list is cleared and filled again on the
                // main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                    // Clearing first means a failed fetch leaves the list empty rather than stale.
                    materialRequestMessageLists.Clear();
                    dtMaterialRequestMessages = await _employeesAppService.GetMaterialRequestMessages(_idMaterialRequest, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (dtMaterialRequestMessages != null && dtMaterialRequestMessages.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtMaterialRequestMessages.Rows)
                        {
                            materialRequestMessageLists.Add(new MaterialRequestMessageListModel
                            {
                                idMaterialRequestMessages = row["idMaterialRequestMessages"].ToString(),
                                number = row["number"].ToString(),
                                name = row["name"].ToString(),
                                message = row["message"].ToString(),
                                createdAt = row["createdAt"].ToString(),
                            });
                        }
                        materialRequestMessageListView.ItemsSource = materialRequestMessageLists;
                    }
                    }
                    catch (Exception)
                    {
                        UserDialogs.Instance.HideLoading();
                    }
                    finally
                    {
                        // Ends the pull-to-refresh spinner whether or not the fetch succeeded.
                        materialRequestMessageListView.IsRefreshing = false;
                    }
                });
                IsBusy = false;
            }
            catch
            {
                IsBusy = false;
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Fills the title and label texts from localized resources.
        /// </summary>
        private void loadLanguageResources()
        {
            lblTitle.Text = LocalTranslation.MaterialRequest;
            descricaoLabel.Text = "*" + LocalTranslationHelper.Localize("Description") + ":";
            buttonNewMessage.Text = LocalTranslationHelper.Localize("Add");
            mensagemLabel.Text = $"{LocalTranslationHelper.Localize("Message")}:";
        }

        /// <summary>
        /// Lets the user pick several files at once, but only when the device service reports
        /// storage read access. Otherwise a warning alert is shown.
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                var storageService = DependencyService.Get<IDeviceOrientationService>();
                if (storageService.IsStorageReadEnabled())
                {
                    // The flag stays raised while the picker is open, and the finally block lowers
                    // it again even if picking throws.
                    App.openFiles = true;
                    var fileList = await FilePicker.PickMultipleAsync();

                    if (fileList != null)
                        foreach (var item in fileList)
                        {
                            // A file whose full path is already held is skipped. Each new file
                            // goes into both the upload list and the visible list, under its file
                            // name only.
                            if (localfilesListPicker != null && !localfilesListPicker.Any(f => f.FullPath == item.FullPath))
                            {
                                localfilesListPicker.Add(item);
                                materialRequestFilesList.Add(new MaterialRequestAttachmentDto
                                {
                                    FileName = item.FileName
                                });
                            }
                            // Setting ItemsSource to null and then back to the list forces the
                            // list view to redraw.
                            MaterialRequestFilesListView.ItemsSource = null;
                            MaterialRequestFilesListView.ItemsSource = materialRequestFilesList;
                        }
                }
                else
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(LocalTranslation.Warning, "Necessita de ativar as permissões de leitura e escrita para poder continuar", LocalTranslation.Ok);
                }
            }
            catch (Exception)
            { }
            finally
            {
                App.openFiles = false;
            }
        }

        /// <summary>
        /// Takes one photo through the media plugin. If the camera is unavailable or cannot take
        /// photos, it shows an error and returns.
        /// </summary>
        private async void CameraButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                var mediaPlugin = Plugin.Media.CrossMedia.Current;
                await mediaPlugin.Initialize();

                if (!mediaPlugin.IsCameraAvailable || !mediaPlugin.IsTakePhotoSupported)
                {
                    await DisplayAlert("Erro", "A câmara não está disponível.", "OK");
                    return;
                }

                // The name includes the current time down to the second, for example
                // pedido_20240101_093015.jpg.
                Plugin.Media.Abstractions.MediaFile mediaFile = await mediaPlugin.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    Directory = "FotosJustificacoes",
                    Name = $"pedido_{DateTime.Now:yyyyMMdd_HHmmss}.jpg",
                    SaveToAlbum = false,
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium
                });

                if (mediaFile != null)
                {
                    if (localfilesListPicker != null && !localfilesListPicker.Any(f => f.FileName == mediaFile.Path))
                    {
                        // The photo's path is wrapped in a FileResult, so okBtn uploads it the
                        // same way as picked files.
                        localfilesListPicker.Add(new FileResult(mediaFile.Path));
                        materialRequestFilesList.Add(new MaterialRequestAttachmentDto
                        {
                            IdMaterialRequest = _idMaterialRequest == "-1" ? Guid.Empty : Guid.Parse(_idMaterialRequest),
                            FileName = Path.GetFileName(mediaFile.Path)
                        });
                        MaterialRequestFilesListView.ItemsSource = null;
                        MaterialRequestFilesListView.ItemsSource = materialRequestFilesList;
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Erro", "Erro ao abrir a câmara: " + ex.Message, "OK");
            }
        }

        /// <summary>
        /// Saves the request. Validation runs first, then each local file is uploaded, then the
        /// request is updated or added, then flagged messages are posted, then the result is shown
        /// and the popup closes.
        /// </summary>
        private async void okBtn_Clicked(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, or with the "None" entry selected, the option id is
                // empty.
                var idMaterialRequestOption = materialOptionCb.SelectedItem !=  null ? (materialOptionCb.SelectedItem as MaterialRequestOptions).idMaterialRequestOptions : "";

                // An employee is required unless the login is marked OnlyIsData.
                if (!_accessTokenManager.ResultLogin.UserDto.OnlyIsData)
                {
                    if (SelectedEmployee == null)
                    {
                        UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectTheEmployeeYouWantToLook"));
                        return;
                    }
                }

                if (_accessTokenManager.ResultLogin.ParametersDto.RequiredMaterialRequestOptions)
                {
                    if (string.IsNullOrEmpty(idMaterialRequestOption))
                    {
                        UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectMaterialRequestOption"));
                        return;
                    }
                }


                // The quantity check uses the same RequiredMaterialRequestOptions parameter as the
                // option check above.
                if (_accessTokenManager.ResultLogin.ParametersDto.RequiredMaterialRequestOptions)
                {
                    if (string.IsNullOrEmpty(quantityEntry.Text))
                    {
                        UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectQuantity"));
                        return;
                    }
                }

                // Falls back to the logged-in user's employee id when no employee is selected.
                idEmployee = SelectedEmployee != null ? SelectedEmployee.IdEmployees.ToString() : _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
                // The upload path is the first five characters of the employee id, for example
                // "1a2b3" for an id starting "1a2b3c4d-". It is empty when there are no local
                // files, and the same value is stored with the request.
                var uploadLocalFilePath = localfilesListPicker != null && localfilesListPicker.Count > 0 ? idEmployee.Substring(0, 5) : "";

                UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);

                if (localfilesListPicker != null)
                {
                    // Uploads happen one after another. Each file gets a fresh token and is sent
                    // with LocalSave set to true and the path computed above.
                    foreach (var fileResult in localfilesListPicker)
                    {
                        var fileToken = Guid.NewGuid().ToString();
                        using var stream = await fileResult.OpenReadAsync();
                        await _proxyFileUploadControllerService.UploadFile(content =>
                        {
                            content.AddFile(fileResult.FileName, stream, fileResult.FileName, null, 4096);

                            content.AddString("FileToken", fileToken);
                            content.AddString("FileType", fileResult.ContentType);
                            content.AddString("FileName", fileResult.FileName);
                            content.AddString("LocalSave", "true");
                            content.AddString("Path", uploadLocalFilePath);
                        }).ContinueWith(uploadResult =>
                        {
                            // Rethrows any upload failure, which is then caught by the outer
                            // handler. That handler hides the loading dialog and leaves the popup
                            // open.
                            uploadResult.GetAwaiter().GetResult();
                        });

                    }
                }
                var insert = false;
                // A saved request is updated. A negative result resets the id to "-1", so no
                // messages are posted and the error alert is shown.
                if (_idMaterialRequest != "-1")
                {
                    if (await _employeesAppService.UpdateMaterialRequest(_idMaterialRequest, idEmployee, descricaoEntry.Text, 0, uploadLocalFilePath, idMaterialRequestOption, sizeEntry.Text,quantityEntry.Text, _accessTokenManager.ResultLogin.UserDto.Client) < 0)
                    {
                        _idMaterialRequest = "-1";
                    }
                }
                else
                {
                    insert = true;
                    // A new request is added together with the text in the message box. The
                    // returned id replaces "-1" and decides which alert follows.
                    _idMaterialRequest = await _employeesAppService.AddMaterialRequest(idEmployee, descricaoEntry.Text, 0, uploadLocalFilePath, mensagemEntry.Text, idMaterialRequestOption, sizeEntry.Text, quantityEntry.Text, _accessTokenManager.ResultLogin.UserDto.Client);
                }

                if (_idMaterialRequest != "-1")
                {

                    // Only entries flagged as inserted are posted; messages loaded from the server
                    // are not resent.
                    foreach (var message in materialRequestMessageLists)
                    {
                        if (message.inserted)
                        {
                            await _employeesAppService.AddMaterialRequestMessages(_idMaterialRequest, idEmployee, message.message, _accessTokenManager.ResultLogin.UserDto.Client);
                        }
                    }
                }



                if (_idMaterialRequest != "-1" && _idMaterialRequest != "-99")
                {
                    if (insert)
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.OrderCreatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(LocalTranslation.RequestUpdatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                    }

                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
                }
                UserDialogs.Instance.HideLoading();
                // Completes the task that the caller of ResultFromPopUp awaits, with 1 on both
                // success and failure.
                popupTask.TrySetResult(1);
                if (PopupNavigation.Instance.PopupStack.Any())
                {
                    // Closes every open popup, not just this one.
                    await PopupNavigation.PopAllAsync();
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Completes the caller's task with 1, the same value OK gives, then closes only the top
        /// popup.
        /// </summary>
        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            popupTask.TrySetResult(1);
            await PopupNavigation.Instance.PopAsync();
        }
        /// <summary>
        /// Confirmation is asked only when the request has saved files. Confirming deletes every
        /// stored file of the request on the server. Either way the local picks and the visible
        /// list are cleared.
        /// </summary>
        private async void cleanBtn_Clicked(object sender, EventArgs e)
        {
            bool confirm = dtJustificationsFiles != null && dtJustificationsFiles.Rows.Count > 0 ? await UserDialogs.Instance.ConfirmAsync("Esta ação irá eliminar os ficheiros de forma permanente, deseja continuar?", "Confirmar", LocalTranslationHelper.Localize("Ok")) : false;
            if (confirm)
            {
                UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);
                await _employeesAppService.DeleteMaterialRequestFiles(_idMaterialRequest, _accessTokenManager.ResultLogin.UserDto.Client);
                UserDialogs.Instance.HideLoading();
            }
            localfilesListPicker?.Clear();
            materialRequestFilesList.Clear();
        }

        /// <summary>
        /// Opens a saved attachment in the system launcher. The file record is fetched by its id
        /// and turned into a download URL.
        /// </summary>
        private async void MaterialRequestFilesListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);
            ListView materialRequestListView = (ListView)sender;
            MaterialRequestAttachmentDto selectedFile = (MaterialRequestAttachmentDto)materialRequestListView.SelectedItem;
            try
            {
                if (selectedFile != null)
                {
                    FileDto result = await _employeesAppService.GetMaterialRequestFileById(selectedFile.Id.ToString(), _accessTokenManager.ResultLogin.UserDto.Client);
                    if (result != null)
                    {
                        var fileUrl = "";
                        // The URL has one of two forms. The older API takes name, type and token
                        // as query values, while the newer one puts the token and name in the
                        // path.
                        if (!ApiUrlConfig.NewApi)
                        {
                            fileUrl = $"{ApiUrlConfig.BaseUrl}File/DownloadTempFile?FileName={result.FileName}&fileType={result.FileType}&fileToken={result.FileToken}";
                        }
                        else
                        {
                            fileUrl = $"{ApiUrlConfig.BaseUrl}/{result.FileToken}/{result.FileName}";
                        }

                        await Launcher.OpenAsync(new Uri(fileUrl));
                    }
                }

                UserDialogs.Instance.HideLoading();

            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("Erro"));
            }
        }

        /// <summary>
        /// Posts the message at once, but only for a saved request with non-empty text. The thread
        /// reloads when the service returns a positive count, and the entry is cleared in either
        /// case.
        /// </summary>
        private async void buttonNewMessage_Clicked(object sender, EventArgs e)
        {
            try
            {
                UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);
                if (!string.IsNullOrEmpty(mensagemEntry.Text) && _idMaterialRequest != "-1")
                {
                    // Needs SelectedEmployee to be set. A null selection throws, and the catch
                    // block shows the error alert.
                    var result = await _employeesAppService.AddMaterialRequestMessages(_idMaterialRequest, SelectedEmployee.IdEmployees.ToString(), mensagemEntry.Text, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (result > 0)
                    {
                        await RefreshMessageBox();
                    }
                    mensagemEntry.Text = "";
                }

                UserDialogs.Instance.HideLoading();
            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("Erro"));
            }
        }

        /// <summary>
        /// Opens the employee picker with the current list, or with none when the list is empty. It
        /// waits for the popup's result, and the first entry marked IsSelected becomes the selected
        /// employee.
        /// </summary>
        private async void employeePicker_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Stays false while the picker is open. The finally block sets it back to true
                // even on failure or cancel.
                ButtonPressPermission = false;
                PopUpEmployeesPickerView popUpPage = Employees != null && Employees.Count > 0 ? new PopUpEmployeesPickerView(Employees, true, false) : new PopUpEmployeesPickerView(true, false);
                await PopupNavigation.Instance.PushAsync(popUpPage);
                MvvmHelpers.ObservableRangeCollection<EmployeeResult> resultFromPopUp = await popUpPage.ResultFromPopUp();
                if (resultFromPopUp != null && resultFromPopUp.Count > 0)
                {
                    Employees.Clear();
                    Employees = resultFromPopUp;
                    SelectedEmployee = Employees.Where(x => x.IsSelected).FirstOrDefault();
                    employeePicker.Text = SelectedEmployee.Name;
                }
            }
            catch
            {

            }
            finally
            {
                ButtonPressPermission = true;
            }
        }
        /// <summary>
        /// Must be called after the page is pushed and before OK or Cancel is pressed. Otherwise
        /// there is no popupTask for them to complete.
        /// </summary>
        public async Task<int> ResultFromPopUp()
        {
            try
            {
                // popupTask is static, so a newer call replaces the task of any earlier instance.
                popupTask = new TaskCompletionSource<int>();
                return await popupTask.Task;
            }
            catch
            {
                return await Task.FromResult(0);
            }
        }

        /// <summary>
        /// Exposes the same list instance as the local picks, so replacing it also changes what
        /// okBtn uploads.
        /// </summary>
        public List<FileResult> FileListPicker { get => localfilesListPicker; set => localfilesListPicker = value; }

        /// <summary>
        /// Hides the inherited PropertyChanged event; RaisePropertyChanged invokes only this one.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        /// <summary>
        /// Every assignment also writes the employee's name to the picker button, so any code that
        /// sets the selection keeps the button text in step.
        /// </summary>
        public EmployeeResult SelectedEmployee
        {
            get => _selectedEmployee;
            set
            {
                _selectedEmployee = value;
                RaisePropertyChanged();
                // Assigning null clears the picker text.
                employeePicker.Text = SelectedEmployee?.Name;
            }
        }
        /// <summary>
        /// Set to false while the employee picker is open and back to true when it closes.
        /// </summary>
        public bool ButtonPressPermission
        {
            get
            {
                return _buttonPressPermission;
            }
            set
            {
                _buttonPressPermission = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Shared by the initial load, refresh, posting and okBtn. The list is cleared and refilled
        /// in place rather than replaced.
        /// </summary>
        public MvvmHelpers.ObservableRangeCollection<access.track.Models.MaterialRequest.MaterialRequestMessageListModel> materialRequestMessageLists
        {
            get => _materialRequestMessageLists;
            set
            {
                _materialRequestMessageLists = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Holds the server options with the "None" entry inserted at index 0.
        /// </summary>
        public List<MaterialRequestOptions> MaterialRequestOptionsList
        {
            get => _materialRequestOptionsList;
            set
            {
                _materialRequestOptionsList = value;
                RaisePropertyChanged();
            }
        }
        public MaterialRequestOptions SelectedMaterialRequestOptions
        {
            get => _selectedMaterialRequestOptions;
            set
            {
                _selectedMaterialRequestOptions = value;
                RaisePropertyChanged();

            }
        }

        /// <summary>
        /// Each read builds a new command that wraps RefreshMessageBox.
        /// </summary>
        public ICommand RefreshMessageBoxCommand => HttpRequestCommand.Create(RefreshMessageBox);
        /// <summary>
        /// Shared by every instance of the page. It is created in ResultFromPopUp and completed
        /// with 1 by OK or Cancel.
        /// </summary>
        public static TaskCompletionSource<int> popupTask;
    }
}
