/*
 * A popup page for creating or editing an expense: it collects date, value, description, expense
 * type and employee, and attaches files from the file picker or the camera. The constructor sets
 * the employee and date. OnAppearing loads the login's employee list, then LoadExpenses fetches
 * the expense types and existing attachments and fills the controls. Picked files and photos go
 * both into localfilesListPicker, for upload, and into ExpenseAttachmentList, for display.
 * okBtn_Clicked uploads each pending file, saves the expense, completes the static popupTask and
 * closes the popups. A caller must await ResultFromPopUp first so that popupTask exists when
 * okBtn_Clicked or cancelButton_Clicked call TrySetResult on it.
 */
using access.track.ApiClient;
using access.track.Common;
using access.track.Core.Dependency;
using access.track.Dto;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;
using access.track.Services;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using access.track.UI;
using Flurl.Http.Content;
using MvvmHelpers;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using time.track.logic.Dtos;
using track.Models;
using track.shared;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace access.track.Views
{

    public partial class ExpensesAddFilesView : PopupPage, IXamarinView, Abp.Dependency.ITransientDependency, INotifyPropertyChanged
    {

        /// <summary>
        /// Files picked or photographed in this session that still need uploading; OnAppearing
        /// recreates it empty, so attachments already on the server are never in it.
        /// </summary>
        List<FileResult> localfilesListPicker;
        /// <summary>
        /// String form of the employee id, first taken from the logged-in user; okBtn_Clicked
        /// reassigns it, and its first five characters become the upload path.
        /// </summary>
        string idEmployee;
        /// <summary>
        /// The expense being edited; okBtn_Clicked writes the form values into it and sends it to
        /// AddExpense or UpdateExpense according to IsNew.
        /// </summary>
        ExpenseDto _expense;
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;

        /// <summary>
        /// Exposes the same list object as localfilesListPicker, without raising any change
        /// notification.
        /// </summary>
        public List<FileResult> FileListPicker
        {
            get
            {
                return localfilesListPicker;
            }
            set
            {
                localfilesListPicker = value;
            }
        }

        private string fileFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "time");
        /// <summary>
        /// These field initializers run before the constructor body, so the services are already
        /// resolved when the constructor reads _accessTokenManager.
        /// </summary>
        readonly IApplicationContext _applicationContext = DependencyResolver.Resolve<IApplicationContext>();
        readonly IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
        readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        readonly INavigationService _navigationAppService = DependencyResolver.Resolve<INavigationService>();
        readonly IEmployeesAppService _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();
        readonly IExpensesAppService _expenseAppService = DependencyResolver.Resolve<IExpensesAppService>();
        private EmployeeResult _selectedEmployee;
        public EmployeeResult SelectedEmployee
        {
            get => _selectedEmployee;
            set
            {
                _selectedEmployee = value;
                RaisePropertyChanged(nameof(SelectedEmployee));


                // The setter mirrors the name onto the button; a null value clears it.
                employeePicker.Text = SelectedEmployee?.Name;

            }
        }

        /// <summary>
        /// Filled from the login's EmployeeList in OnAppearing, searched by LoadExpenses for the
        /// expense's employee, and replaced by the picker popup's returned collection.
        /// </summary>
        private ObservableRangeCollection<EmployeeResult> Employees = new ObservableRangeCollection<EmployeeResult>();
        /// <summary>
        /// LoadExpenses writes this backing field directly through TryParse, so no notification
        /// fires for that write; the setter notifies through the base page's OnPropertyChanged
        /// rather than RaisePropertyChanged.
        /// </summary>
        private double _stepperValue = 1.0;
        public double StepperValue
        {
            get => _stepperValue;
            set
            {
                _stepperValue = value;
                OnPropertyChanged(nameof(StepperValue));
            }
        }

        private bool _buttonPressPermission;

        /// <summary>
        /// Set false while the employee picker popup is open and back to true in that handler's
        /// finally block.
        /// </summary>
        public bool ButtonPressPermission
        {
            get => _buttonPressPermission;
            set
            {
                _buttonPressPermission = value;

                RaisePropertyChanged(nameof(ButtonPressPermission));
            }
        }

        private List<ExpenseTypeDto> _expenseTypeList;
        public List<ExpenseTypeDto> ExpenseTypeList
        {
            get
            {
                return _expenseTypeList;
            }
            set
            {
                _expenseTypeList = value;
                RaisePropertyChanged(nameof(ExpenseTypeList));
            }
        }

        private List<ExpenseAttachmentDto> _expenseAttachmentList;
        public List<ExpenseAttachmentDto> ExpenseAttachmentList
        {
            get
            {
                return _expenseAttachmentList;
            }

            set
            {
                _expenseAttachmentList = value;
                RaisePropertyChanged(nameof(ExpenseAttachmentList));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event declared above; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        //Quando é uma despesa já existente fica selecionada a correspondente
        private ExpenseTypeDto _selectedExpenseType;
        public ExpenseTypeDto SelectedExpenseType
        {
            get => _selectedExpenseType;
            set
            {
                _selectedExpenseType = value;
                RaisePropertyChanged(nameof(SelectedExpenseType));
            }
        }

        /// <summary>
        /// Static, so every instance shares it; each ResultFromPopUp call replaces it, and
        /// TrySetResult ignores any completion after the first.
        /// </summary>
        public static TaskCompletionSource<int> popupTask;

        /// <summary>
        /// Needs _accessTokenManager.ResultLogin to be populated, because UserDto and Employee are
        /// read here. When the login has no Employee, a fixed EmployeeResult with a literal id and
        /// name is selected instead.
        /// </summary>
        public ExpensesAddFilesView(ProxyFileUploadControllerService proxyFileUploadControllerService, ExpenseDto expenseDto)
        {
            InitializeComponent();

            // Under the dark theme the close button uses a different SVG resource.
            if (ThemeService.Instance.IsDarkTheme())
            {
                closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
            }

            _proxyFileUploadControllerService = proxyFileUploadControllerService;
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
            _expense = expenseDto;
            // The date is also set in OnAppearing and LoadExpenses; the last assignment, in
            // LoadExpenses, decides the value shown.
            dateEntry.Date = DateTime.Now;
            loadLanguageResources();
            // BindingContext is the page itself, so XAML bindings resolve against these
            // properties.
            this.BindingContext = this;

            if (_accessTokenManager.ResultLogin.Employee != null)
                SelectedEmployee = _accessTokenManager.ResultLogin.Employee;
            else
            {
                SelectedEmployee = new EmployeeResult
                {
                    IdEmployees = new Guid("4a4ba34f-3395-4544-843c-db227dd9c1fc"),
                    Name = "dalbevia"
                };
            }
        }
        /// <summary>
        /// Employees must be filled before LoadExpenses runs, because LoadExpenses looks up the
        /// expense's employee in that list. The value filter is attached only after loading, so the
        /// text that LoadExpenses writes into valueLabel is not filtered.
        /// </summary>
        protected async override void OnAppearing()
        {
            try
            {
                dateEntry.Date = DateTime.Now;
                this.Employees.AddRange(_accessTokenManager.ResultLogin.EmployeeList);

                await UserDialogHelper.SetBusyAsync(async () =>
                {
                    await LoadExpenses();
                });

                localfilesListPicker = new List<FileResult>();

                // Each edit must parse as a number under the invariant culture. "12.5" is kept and
                // "12a" reverts to the previous text, while a null or empty text is normalised to
                // "". "12,5" also passes, because NumberStyles.Number allows thousands separators.
                valueLabel.TextChanged += (s, e) =>
                {
                    var entry = (Entry)s;
                    var text = entry.Text;

                    if (string.IsNullOrEmpty(text))
                    {
                        entry.Text = "";
                    }
                    else if (!IsValidDecimal(text))
                    {
                        entry.Text = e.OldTextValue;
                    }
                };
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// NumberStyles.Number allows surrounding whitespace, a leading sign, one decimal point and
        /// group separators, but no exponent, so "1e3" returns false.
        /// </summary>
        private bool IsValidDecimal(string text)
        {
            return double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// Fills the form from _expense, then loads the expense types and attachments for the
        /// user's client, and selects the expense type.
        /// </summary>
        private async Task LoadExpenses()
        {
            try
            {
                dateEntry.Date = DateTime.Now;

                if (_expense != null)
                {

                    descricaoEntry.Text = _expense.Description;

                    // Round-trips the decimal through a current-culture string; if parsing fails,
                    // _stepperValue becomes 0.
                    double.TryParse(_expense.RequestedValue.ToString(), out _stepperValue);

                    // DateTime.MinValue is treated as "no date", so the form shows the current
                    // time instead.
                    dateEntry.Date = _expense.RequestDate == DateTime.MinValue ? (DateTime.Now) : _expense.RequestDate;

                    // If no employee in the list matches, SelectedEmployee becomes null and the
                    // button text is cleared.
                    if (Employees != null && Employees.Count > 0 && _expense.IdEmployees != Guid.Empty)
                    {
                        SelectedEmployee = Employees.FirstOrDefault(x => x.IdEmployees == _expense.IdEmployees);
                        employeePicker.Text = SelectedEmployee?.Name;
                    }
                }

                ExpenseTypeList = await _expenseAppService.GetAllExpenseType(_accessTokenManager.ResultLogin.UserDto.Client);

                ExpenseAttachmentList = await _expenseAppService.GetExpenseAttachmentListDtoByExpense(_accessTokenManager.ResultLogin.UserDto.Client, _expense.Id);

                // The list view is bound only when there is at least one attachment; otherwise its
                // previous ItemsSource stays.
                if (ExpenseAttachmentList != null && ExpenseAttachmentList.Count > 0)
                {
                    RequestFilesListView.ItemsSource = ExpenseAttachmentList;
                }

                expenseTypeCb.ItemsSource = ExpenseTypeList;
                expenseTypeCb.ItemDisplayBinding = new Binding("Name");
                // For an existing expense the matching type is chosen, otherwise the first type.
                // If nothing matches, SelectedExpenseType is null, IndexOf gives -1 and the combo
                // box shows no selection. okBtn_Clicked then rejects the save because the type id
                // is Guid.Empty.
                SelectedExpenseType = _expense != null ? ExpenseTypeList.Where(x => x.Id.Equals(_expense.IdExpenseTypes)).FirstOrDefault() : ExpenseTypeList.FirstOrDefault();
                expenseTypeCb.SelectedItem = SelectedExpenseType;
                expenseTypeCb.SelectedIndex = ExpenseTypeList.IndexOf(SelectedExpenseType);

                // ToString uses the current culture, so 12.5 may appear as "12,5"; okBtn_Clicked
                // turns commas back into points before converting.
                valueLabel.Text = _expense.RequestedValue.ToString();

            }
            catch (Exception ex)
            {

            }
        }

        private void loadLanguageResources()
        {
            lblTitle.Text = "Despesas";
            // The title is a fixed literal, and only the description label goes through
            // localisation, with a colon appended.
            descricaoLabel.Text = LocalTranslationHelper.Localize("Description") + ":";
        }

        /// <summary>
        /// Runs only when the storage-read check passes. App.openFiles stays true while the picker
        /// is open and is reset in finally, whatever the outcome. A file whose FullPath is already
        /// pending is skipped, and a new file is added to both the upload list and the displayed
        /// list.
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (DependencyService.Get<IDeviceOrientationService>().IsStorageReadEnabled())
                {
                    App.openFiles = true;
                    IEnumerable<FileResult> fileList = await FilePicker.PickMultipleAsync();
                    if (fileList != null)
                    {
                        foreach (var item in fileList)
                        {
                            if (localfilesListPicker != null)
                            {
                                if (!localfilesListPicker.Any(f => f.FullPath == item.FullPath))
                                {
                                    localfilesListPicker.Add(item);
                                    ExpenseAttachmentList.Add(new ExpenseAttachmentDto()
                                    {
                                        FileName = item.FileName,
                                    });
                                }
                            }

                            // List<T> raises no change events, so the ItemsSource is set to null
                            // and back to make the ListView redraw; this happens once per picked
                            // file.
                            RequestFilesListView.ItemsSource = null;

                            RequestFilesListView.ItemsSource = ExpenseAttachmentList;
                        }
                    }
                }
                else
                {
                    await Application.Current.MainPage.DisplayAlert(LocalTranslation.Warning, "Necessita de ativar as permissões de leitura e escrita para poder continuar", LocalTranslation.Ok);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                App.openFiles = false;
            }
        }

        /// <summary>
        /// Initialises the media plugin and checks that the camera exists and supports taking
        /// photos before opening it. The photo is saved only in the app's "FotosJustificacoes"
        /// directory, named with a day-month-year_hour-minute-second timestamp.
        /// </summary>
        private async void CameraButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                var media = CrossMedia.Current;

                await media.Initialize();

                if (!media.IsCameraAvailable || !media.IsTakePhotoSupported)
                {
                    await DisplayAlert("Erro", "A câmara não está disponível.", "OK");
                    return;
                }

                var takePhoto = await media.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = "FotosJustificacoes",
                    Name = $"despesa_{DateTime.Now:ddMMyyyy_HHmmss}.jpg",
                    SaveToAlbum = false,
                    PhotoSize = PhotoSize.Medium,
                });

                if (takePhoto != null)
                {
                    if (localfilesListPicker != null)
                    {
                        if (!localfilesListPicker.Any(f => f.FileName == takePhoto.Path))
                        {
                            // The photo is wrapped in a FileResult from its path, so okBtn_Clicked
                            // can open and upload it like a picked file; the displayed row carries
                            // only the expense id and the file name.
                            localfilesListPicker.Add(new FileResult(takePhoto.Path));
                            ExpenseAttachmentList.Add(new ExpenseAttachmentDto()
                            {
                                IdExpenses = _expense.Id,
                                FileName = Path.GetFileName(takePhoto.Path),
                            });

                            RequestFilesListView.ItemsSource = null;

                            RequestFilesListView.ItemsSource = ExpenseAttachmentList;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while initialising, checking or capturing is shown with the
                // exception's message.
                await DisplayAlert("Erro", $"Erro ao abrir a câmara: {ex.Message}", "OK");
            }

        }

        /// <summary>
        /// Everything runs under the busy indicator. The checks run in this order: employee
        /// (skipped when OnlyIsData is set), expense type, then value. Uploads come next, then the
        /// expense is filled and saved. A failed save shows an error and leaves the popup open with
        /// popupTask still pending.
        /// </summary>
        private async void okBtn_Clicked(object sender, EventArgs e)
        {
            try
            {
                await UserDialogHelper.SetBusyAsync(async () =>
                {


                    // Yields Guid.Empty when nothing is selected, which the type check below
                    // rejects.
                    Guid idExpenseType = expenseTypeCb.SelectedItem != null ? (expenseTypeCb.SelectedItem as ExpenseTypeDto).Id : Guid.Empty;

                    if (!_accessTokenManager.ResultLogin.UserDto.OnlyIsData && SelectedEmployee == null)
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectTheEmployeeYouWantToLook"));
                        return;
                    }

                    // Validações
                    if (idExpenseType.Equals(Guid.Empty))
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert("Tem de escolher um tipo válido");
                        return;
                    }
                    if (string.IsNullOrEmpty(valueLabel.Text.ToString()))
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("YouMustSelectQuantity"));
                        return;
                    }

                    //== POST DESCRIÇÃO == INICIO

                    idEmployee = SelectedEmployee != null ? SelectedEmployee.IdEmployees.ToString() : _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
                    // A folder prefix made of the first five characters of the employee id, used
                    // only when files are pending; for an id "0f1e2d3c-…" it is "0f1e2". The same
                    // value goes to AddExpense or UpdateExpense.
                    string path = localfilesListPicker != null && localfilesListPicker.Count > 0 ? idEmployee.Substring(0, 5) : "";


                    //== POST FICHEIROS == INICIO
                    if (localfilesListPicker != null && localfilesListPicker.Count > 0)
                    {

                        // Uploads run one after another, each awaited, so a file is fully sent
                        // before the next stream is opened.
                        foreach (FileResult fileResult in localfilesListPicker)
                        {
                            // A fresh token is made for every file, so two files never share one.
                            var fileToken = Guid.NewGuid().ToString();

                            using (var stream = await fileResult.OpenReadAsync())
                            {

                                // This awaits the ContinueWith task, which rethrows a failed
                                // upload, so the loop and the expense save stop. The stream is
                                // disposed only after the continuation finishes.
                                await _proxyFileUploadControllerService.UploadFile(content =>
                                {
                                    // The file part and the form fields (token, content type,
                                    // name, local-save flag and path) travel in one multipart
                                    // body.
                                    content.AddFile(fileResult.FileName, stream, fileResult.FileName, bufferSize: 4096);
                                    content.AddString(nameof(UploadFileInput.FileToken), fileToken);
                                    content.AddString(nameof(UploadFileInput.FileType), fileResult.ContentType);
                                    content.AddString(nameof(UploadFileInput.FileName), fileResult.FileName);
                                    content.AddString(nameof(UploadFileInput.LocalSave), "true");
                                    content.AddString(nameof(UploadFileInput.Path), path);

                                }).ContinueWith(uploadResult =>
                                {
                                    uploadResult.GetAwaiter().GetResult();
                                });
                            }
                        }
                    }
                    //== POST FICHEIROS == FIM

                    _expense.RequestDate = dateEntry.Date;

                    // Guid.Parse succeeds here because idEmployee came from a Guid's ToString.
                    _expense.IdEmployees = SelectedEmployee != null ? SelectedEmployee.IdEmployees : Guid.Parse(idEmployee);

                    // Commas become points before an invariant-culture conversion, so "12,5" gives
                    // 12.5m. A text holding both, such as "1,234.5", becomes "1.234.5", throws
                    // FormatException and reaches the outer catch.
                    _expense.RequestedValue = Convert.ToDecimal(valueLabel.Text.Replace(",", "."), CultureInfo.InvariantCulture);

                    _expense.Description = descricaoEntry.Text;

                    if (expenseTypeCb.SelectedItem != null)
                        _expense.IdExpenseTypes = (expenseTypeCb.SelectedItem as ExpenseTypeDto).Id;


                    // IsNew chooses between UpdateExpense and AddExpense; both return a bool, and
                    // false shows an error and returns early.
                    if (!_expense.IsNew)
                    {
                        if (await _expenseAppService.UpdateExpense(_accessTokenManager.ResultLogin.UserDto.Client, _expense, path))
                        {
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LocalTranslation.RequestUpdatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                        }
                        else
                        {
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
                            return;
                        }
                    }
                    else
                    {
                        if (await _expenseAppService.AddExpense(_accessTokenManager.ResultLogin.UserDto.Client, _expense, path))
                        {
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LocalTranslation.OrderCreatedSuccessfully, LocalTranslation.Success, LocalTranslationHelper.Localize("Ok"));
                        }
                        else
                        {
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
                            return;
                        }
                    }

                    //== POST DESCRIÇÃO == FIM
                    popupTask.TrySetResult(1);
                    // After a successful save the awaiting caller receives 1, then every popup on
                    // the stack is popped with animation, this page included.
                    if (PopupNavigation.Instance.PopupStack.Any())
                    {
                        await PopupNavigation.PopAllAsync(true);
                    }
                });

            }
            catch (Exception ex)
            {
                // Upload, conversion and service exceptions all end here with one generic error
                // alert; the popup stays open.
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LocalTranslation.ErrorProcessingOrder, LocalTranslation.Error, LocalTranslationHelper.Localize("Ok"));
            }
        }

        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            // Cancel also completes the task with 1, so the caller gets the same result as after a
            // save; only the top popup is popped.
            popupTask.TrySetResult(1);
            await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Asks for confirmation only when attachments are listed. The server deletion for the
        /// expense id runs before the local lists are cleared, so a throwing delete leaves them as
        /// they were.
        /// </summary>
        private async void cleanBtn_Clicked(object sender, EventArgs e)
        {
            bool confirm = ExpenseAttachmentList != null && ExpenseAttachmentList.Count > 0;
            if (confirm)
                confirm = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync("Esta ação irá eliminar os ficheiros de forma permanente, deseja continuar?", "Confirmar", LocalTranslationHelper.Localize("Ok"));

            if (confirm)
            {
                await _expenseAppService.DeleteExpenseFiles(_accessTokenManager.ResultLogin.UserDto.Client, _expense.Id);

                // Runs only when the user confirmed: drops pending picks and empties the
                // on-screen list.
                localfilesListPicker.Clear();
                ExpenseAttachmentList.Clear();
                RequestFilesListView.ItemsSource = null;
            }


        }

        /// <summary>
        /// The tapped row's server id is used to fetch file metadata. A download URL is built from
        /// it and opened with the system launcher. Any exception gives a localised error alert.
        /// </summary>
        private async void RequestFilesListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListView expenseFile = (ListView)sender;
            ExpenseAttachmentDto selectedFile = (ExpenseAttachmentDto)expenseFile.SelectedItem;
            try
            {

                if (selectedFile != null)
                {

                    FileDto result = await _expenseAppService.DownloadExpenseFileById(selectedFile.Id, _accessTokenManager.ResultLogin.UserDto.Client);

                    if (result != null)
                    {
                        var fileUrl = "";
                        // The older API serves the file through a DownloadTempFile query string,
                        // while the newer one takes a plain path of base URL, token and file name.
                        if (!ApiUrlConfig.NewApi)
                        {
                            fileUrl = $"{ApiUrlConfig.BaseUrl}File/DownloadTempFile?FileName={result.FileName}&fileType={result.FileType}&fileToken={result.FileToken}";
                        }
                        else
                        {
                            fileUrl = ApiUrlConfig.BaseUrl + "/" + result.FileToken + "/" + result.FileName;
                        }
                        await Xamarin.Essentials.Launcher.OpenAsync(new Uri(fileUrl));
                    }
                }
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert(LocalTranslationHelper.Localize("Erro"));
            }
        }

        /// <summary>
        /// The popup receives the current employee list when there is one; otherwise it is built
        /// without a list. The handler then waits for the popup's result.
        /// </summary>
        private async void employeePicker_Clicked(object sender, EventArgs e)
        {
            try
            {
                ButtonPressPermission = false;

                PopUpEmployeesPickerView popUpPage = this.Employees != null && this.Employees.Count > 0 ? new PopUpEmployeesPickerView(this.Employees, true, false) :
                     new PopUpEmployeesPickerView(true, false);

                await PopupNavigation.Instance.PushAsync(popUpPage);


                ObservableRangeCollection<EmployeeResult> resultFromPopUp = await popUpPage.ResultFromPopUp();

                if (resultFromPopUp != null && resultFromPopUp.Count > 0)
                {
                    this.Employees.Clear();
                    // The field now points to the popup's collection, so later lookups and the
                    // next picker call use the returned list.
                    this.Employees = resultFromPopUp;
                    // At least one returned employee must have IsSelected set. If none does, the
                    // setter stores null and the next line throws on Name, and the empty catch
                    // leaves the previous name on the button.
                    SelectedEmployee = Employees.Where(x => x.IsSelected == true).FirstOrDefault();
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
        /// Makes a new TaskCompletionSource and waits for okBtn_Clicked or cancelButton_Clicked to
        /// complete it with 1; an exception while waiting yields 0.
        /// </summary>
        public async Task<int> ResultFromPopUp()
        {
            try
            {
                popupTask = new TaskCompletionSource<int>();
                return await popupTask.Task;
            }
            catch
            {
                return await Task.FromResult(0);
            }
        }
    }
}
