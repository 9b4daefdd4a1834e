/*
 * Shows a modal popup that either asks for confirmation, asks for an admin PIN, or lets the user
 * pick a sector, and reports the outcome through the static popupTask. The constructor chooses the
 * mode from its flags; in sector mode it loads sectors from local storage and falls back to the
 * task management service when storage holds none. ResultFromPopUp returns a task that the button
 * handlers complete with 0, 1 or 2. In sector mode the OK button completes no result; it saves the
 * chosen sector and rebuilds the main page.
 */
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Models.TaskManagement;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using Abp.Dependency;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using MvvmHelpers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;

namespace access.track.Views.TaskManagement
{
    public partial class PopUpMessageView : PopupPage, IXamarinView, ITransientDependency
	{
        /// <summary>
        /// Static, so the remaining PIN attempts are shared by every instance of this popup until a
        /// branch in okButton_Clicked resets them to 3.
        /// </summary>
        private static int countPassTrys = 3;

        private ObservableRangeCollection<SectorsModel> _sectorListPicker;
        private SectorsModel _selectedSector;

        #region Properties
        public ObservableRangeCollection<SectorsModel> SectorListPicker { get => _sectorListPicker; set { _sectorListPicker = value; RaisePropertyChanged("SectorListPicker"); } }
        /// <summary>
        /// Static and replaced by the constructor and again by ResultFromPopUp, so only the most
        /// recently created source is completed by the button handlers.
        /// </summary>
        public static TaskCompletionSource<int> popupTask;
        bool _entry;
        public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event declared in this class, which hides the inherited one,
        /// so only handlers attached through this type receive these notifications.
        /// </summary>
        protected new void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        public SectorsModel SelectedSector { get => _selectedSector; set { _selectedSector = value; RaisePropertyChanged("SelectedSector"); } }
        /// <summary>
        /// Services are resolved once, while each instance is being constructed, before the
        /// constructor body runs.
        /// </summary>
        private readonly IApplicationContext _applicationContext = DependencyResolver.Resolve<IApplicationContext>();
        private readonly IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
        private readonly INavigationService _navigationAppService = DependencyResolver.Resolve<INavigationService>();
        private readonly ITaskManagementAppService _taskManagementAppService = DependencyResolver.Resolve<ITaskManagementAppService>();
        private readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();

        private bool _selectSector = false;
        #endregion





        /// <summary>
        /// When both flags are true, entry wins and the sector dropdown stays hidden. An empty or
        /// omitted cancel text hides the cancel button.
        /// </summary>
        public PopUpMessageView(String pMessage, String pTitle, String pButtonText, String pButtonCancelText = "", bool entry = false, bool dropdown = false)
        {

            InitializeComponent();
            popupTask = new TaskCompletionSource<int>();
            lblTitle.Text = pTitle;
            lblMessage.Text = pMessage;
            gridDropDown.IsVisible = dropdown;
            entryPass.IsVisible =passImg.IsVisible= _entry = entry;
            if (entry) gridDropDown.IsVisible = false;
            okButton.Text = pButtonText;
            cancelButton.IsVisible = !String.IsNullOrEmpty(pButtonCancelText);
            cancelButton.Text = pButtonCancelText;


            _selectSector = dropdown;

            // Sector loading starts without being awaited, so the constructor returns before the
            // list is filled.
            if (_selectSector)
                loadDataToFetchSectors();

            // Writes a default admin PIN into the shared login info when none is set, so a PIN
            // comparison in okButton_Clicked always has a value to match.
            if (String.IsNullOrEmpty(_applicationContext.LoginInfo.Application.TaskManagementAdminPin))
                _applicationContext.LoginInfo.Application.TaskManagementAdminPin = "1234";




        }

        /// <summary>
        /// Prefers the stored list and stored sector. It calls the service only when the stored
        /// list has no items, then binds the picker. Any exception ends in a localized toast.
        /// </summary>
        private async void loadDataToFetchSectors()
        {
            try
            {
                _sectorListPicker = new ObservableRangeCollection<SectorsModel>();
                _sectorListPicker = _dataStorageService.RetrieveCurrentListSectorFromStorage();
                _selectedSector = _dataStorageService.RetrieveCurrentSectorFromStorage();
                if (_selectedSector != null)
                {
                    SetSelectedSector(_selectedSector.idSector);
                }

                // The callback re-applies the stored sector's id once the fetched list is in
                // place, because the earlier SetSelectedSector call ran against the empty list.
                if (_sectorListPicker.Count <= 0)
                {
                    await FetchSectorsComboBoxAsync(() =>
                    {
                        SetSelectedSector(_selectedSector.idSector);
                    });
                }

                // The SectorListPicker setter writes the same backing field, so a list fetched
                // during the awaited call is the one bound here.
                sectorListPicker.ItemsSource = _sectorListPicker;
            }
            catch (Exception e)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("Erro interno"));
            }


        }


        private async Task FetchSectorsComboBoxAsync(Action sectorsPopulated)
        {
            try
            {


                // Uses the client-specific endpoint only when the logged-in user has a non-empty
                // Client value; otherwise it uses the general one.
                var sectorsListResult = string.IsNullOrEmpty(_accessTokenManager.ResultLogin.UserDto.Client) ? await this._taskManagementAppService.GetSectores("", -1) : await this._taskManagementAppService.GetSectoresClient("", -1, _accessTokenManager.ResultLogin.UserDto.Client);

                // If the result is null or empty, the list loaded from storage is kept.
                if (sectorsListResult is object && sectorsListResult.Items.Count > 0)
                {
                    SectorListPicker = new ObservableRangeCollection<SectorsModel>();
                    SectorListPicker.ReplaceRange(sectorsListResult.Items);
                }

                if (_applicationContext.CurrentSector != null)
                    SetSelectedSector(_applicationContext.CurrentSector.idSector);
                // Prefers the application's current sector. Otherwise it takes the first sector
                // whose number is 1, or null when none matches.
                SelectedSector = _applicationContext.CurrentSector == null ? SectorListPicker.FirstOrDefault(l => l.number == 1) : _applicationContext.CurrentSector;
                sectorsPopulated();
            }
            catch (Exception err)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("Erro interno"));
            }
        }

        private async void SetSelectedSector(string pIdSector)
        {
            try
            {
                // An empty id selects the sector with idSector "0". Single throws when there is no
                // match or more than one, which ends in the toast and leaves the selection
                // unchanged.
                SelectedSector = (!string.IsNullOrEmpty(pIdSector)) ? SectorListPicker.Single(e => e.idSector == pIdSector.ToString()) : SectorListPicker.Single(e => e.idSector == "0");
            }
            catch (Exception err)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("Erro interno"));
            }
        }

        /// <summary>
        /// Installs a fresh completion source and waits on it. This must happen before the user
        /// presses a button, or the handlers complete the constructor's source instead.
        /// </summary>
        public async Task<int> ResultFromPopUp()
        {
            try {
                popupTask = new TaskCompletionSource<int>();
                return await popupTask.Task;
            } catch {
                return await Task.FromResult(0);
            }
        }

        async void closeButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Close always reports 0 and pops the popup, even if completing the task fails.
                popupTask.TrySetResult(0);
                await PopupNavigation.Instance.PopAsync(true);
            }
            catch {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }

        /// <summary>
        /// Result codes: 1 is a plain OK, 2 is a correct PIN, 0 is an exhausted PIN count; sector
        /// mode sets no code. Example: three wrong PINs show 2, 1 and then 0 attempts left. The
        /// fourth press returns 0 and closes, even if that PIN is correct, because the count check
        /// comes first.
        /// </summary>
        async void okButton_Clicked(object sender, EventArgs e)
        {
            try { 
                if (_selectSector) { 
                    // Runs the sector change without awaiting it, so the handler finishes before
                    // the sector is saved.
                    AsyncRunner.Run(ChangeSector()); 
                } 
                else if (_entry && countPassTrys == 0)  { 
                    popupTask.TrySetResult(0); 
                    countPassTrys = 3; 
                    await PopupNavigation.Instance.PopAsync(true); 
                } 
                else if (_entry && entryPass.Text == _applicationContext.LoginInfo.Application.TaskManagementAdminPin) { 
                    // A correct PIN completes the task with 2 but does not pop the popup.
                    popupTask.TrySetResult(2); 
                    countPassTrys = 3; 
                } 
                else if (_entry && countPassTrys > 0) { 
                    // A wrong PIN only lowers the count and rewrites the message. The popup stays
                    // open for another try.
                    countPassTrys--; 
                    lblMessage.Text = $"Pin Errado! Tente Novamente! Tem {countPassTrys} tentativas restantes"; 
                } 
                else { 
                    popupTask.TrySetResult(1); 
                    countPassTrys = 3; 
                    await PopupNavigation.Instance.PopAsync(true); 
                } 
            } 
            catch { 
                await PopupNavigation.Instance.PopAsync(true); 
            }



        }

        /// <summary>
        /// Nothing happens when no sector is chosen. Otherwise it sets the sector in the context,
        /// persists it, and resets the main page, in that order, before closing the popup.
        /// </summary>
        private async Task ChangeSector()
        {
            try
            {

                if (_selectedSector != null)
                {
                    _applicationContext.CurrentSector = _selectedSector;
                    await _dataStorageService.StoreCurrentSectorAsync(_selectedSector);
                    await _navigationAppService.SetMainPage<MainView>();
                    await PopupNavigation.Instance.PopAsync(true);
                }
            }
            catch (Exception err)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("Erro interno"));
            }
        }

        async void sectorListPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the backing field directly, so no SelectedSector change notification is
                // raised.
                _selectedSector = (SectorsModel)(sender as Picker).SelectedItem;
            }
            catch (Exception err)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("Erro interno"));
            }
        }

    }
}
