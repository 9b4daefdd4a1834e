/*
 * Shows a list of sectors for the user to mark as selected and returns the outcome through the
 * static popupTask. Taps toggle each sector's isSelected flag and colour in place on the caller's
 * collection; in single-select mode, marking one sector clears the others. ResultFromPopUp
 * installs a fresh completion source. Close completes it with that same mutated collection, and
 * cancel completes it with a new empty one.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using access.track.Core.Dependency;
using access.track.Dalbevia;
using Abp.Dependency;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using MvvmHelpers;
using access.track.Models.TaskManagement;
using System.Linq;
using Xamarin.Forms;
using access.track.Services;

namespace access.track.Views.TaskManagement
{
    public partial class PopUpTaskManagementSectorPickerView : PopupPage, IXamarinView, ITransientDependency
    {
        /// <summary>
        /// Static, so ResultFromPopUp must run before close or cancel, because those handlers
        /// complete whichever source is current.
        /// </summary>
        public static TaskCompletionSource<ObservableRangeCollection<SectorsModel>> popupTask;
        private ObservableRangeCollection<SectorsModel> _sectorListPicker;
        public new event PropertyChangedEventHandler PropertyChanged;
        protected new void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public ObservableRangeCollection<SectorsModel> SectorListPicker
        {
            get => _sectorListPicker;
            set
            {
                _sectorListPicker = value;
                RaisePropertyChanged("SectorListPicker");
            }
        }

        bool onlyCanSelectOne = false;
        private ITaskManagementAppService _taskManagementAppService = DependencyResolver.Resolve<ITaskManagementAppService>();

        /// <summary>
        /// The caller's collection is bound directly, not copied, so selection changes are visible
        /// to the caller. Any failure during setup, such as an empty list in single-select mode, is
        /// caught and ignored.
        /// </summary>
        public PopUpTaskManagementSectorPickerView(ObservableRangeCollection<SectorsModel> pSectorListPicker, bool pOnlyCanSelectOne = false)
        {
            try
            {

                _sectorListPicker = new ObservableRangeCollection<SectorsModel>();
                InitializeComponent();
                if (ThemeService.Instance.IsDarkTheme())
                {
                    closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
                }
                // Disables closing on a background tap, which leaves close and cancel as the only
                // ways to finish the task.
                CloseWhenBackgroundIsClicked = false;
                _sectorListPicker = pSectorListPicker;
                sectorPicker.ItemsSource = _sectorListPicker;
                onlyCanSelectOne = pOnlyCanSelectOne;
                // Single-select mode preselects the first sector in the picker, but this does not
                // set its isSelected flag.
                if (onlyCanSelectOne)
                    sectorPicker.SelectedItem = pSectorListPicker[0];
            }
            catch (Exception err)
            {

            }
        }

        /// <summary>
        /// If awaiting fails, the caller gets an empty collection, the same result as cancel.
        /// </summary>
        public async Task<ObservableRangeCollection<SectorsModel>> ResultFromPopUp()
        {
            try
            {
                popupTask = new TaskCompletionSource<ObservableRangeCollection<SectorsModel>>();
                return await popupTask.Task;
            }
            catch
            {
                return await Task.FromResult(new ObservableRangeCollection<SectorsModel>());
            }
        }

        async void closeButton_Clicked(object sender, EventArgs e)
        {
            popupTask.TrySetResult(_sectorListPicker);
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Toggles the tapped sector: a sector that was not selected turns green and is marked
        /// selected, and a selected one turns white and is cleared. In single-select mode, every
        /// other selected sector is then reset to white and cleared.
        /// </summary>
        private async void sectorListPicker_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                ListView myListView = (ListView)sender;
                SectorsModel SelectedSector = (SectorsModel)myListView.SelectedItem;

                if (!SelectedSector.isSelected)
                {
                    SelectedSector.selectedColor = ((Color)Xamarin.Forms.Application.Current.Resources["TaskManagementGreen"]);
                    ((SectorsModel)myListView.SelectedItem).selectedColor = ((Color)Xamarin.Forms.Application.Current.Resources["TaskManagementGreen"]);
                    SelectedSector.isSelected = ((SectorsModel)myListView.SelectedItem).isSelected = true;
                    if (onlyCanSelectOne)
                    {

                        ((myListView.ItemsSource as ObservableRangeCollection<SectorsModel>).Where(x => x.isSelected && x.idSector != SelectedSector.idSector)).ToList().ForEach(s => s.selectedColor = Color.White);
                        ((myListView.ItemsSource as ObservableRangeCollection<SectorsModel>).Where(x => x.isSelected && x.idSector != SelectedSector.idSector)).ToList().ForEach(s => s.isSelected = false);
                    }
                }
                else
                {
                    SelectedSector.selectedColor = ((SectorsModel)myListView.SelectedItem).selectedColor = Color.White;
                    SelectedSector.isSelected = ((SectorsModel)myListView.SelectedItem).isSelected = false;
                }
            }
            catch (Exception error)
            {
                // Any failure, such as a tap with no selected item, only resets IsBusy.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Toggles the sector list between visible and hidden.
        /// </summary>
        private void sectorPicketBtn_Clicked(object sender, EventArgs e)
        {

            if (sectorPicker.IsVisible)
            {
                sectorPicker.IsVisible = false;
            }
            else
            {
                sectorPicker.IsVisible = true;
            }

        }

        async void cancelButton_Clicked(object sender, EventArgs e)
        {
            // Cancel reports a new empty collection rather than the caller's list, so no
            // selections come back.
            popupTask.TrySetResult(new ObservableRangeCollection<SectorsModel>());
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
