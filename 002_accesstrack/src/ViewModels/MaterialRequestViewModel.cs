/*
 * Lists the signed-in user's material requests for the period from StartDate to EndDate.
 * FetchMaterialRequestsAsync maps each DataRow to a MaterialRequestListModel, sets its colour and
 * image from the status, and attaches the employee photo from the login's employee list. Approvers
 * toggle a row's selection by tapping its image, and approve or reject then sends each selected id
 * before fetching again. Every fetch replaces the whole collection with new objects, so a
 * selection lasts only until the next fetch. The popup, the date filter and status updates each
 * end with a fetch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using access.track.ApiClient;
using access.track.Common;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Models.MaterialRequest;
using access.track.ViewModels.Base;
using access.track.Views;
using access.track.Views.DisplayWindows;
using Acr.UserDialogs;
using MvvmHelpers;

namespace access.track.ViewModels
{
    /// <summary>
    /// The material requests of the user's employees in a period. New and a row open
    /// MaterialRequestAddFilesView; the list is fetched again when it closes. Approvers (users that
    /// are not OnlyIsData) select rows by their image and approve or reject them.
    /// </summary>
    public class MaterialRequestViewModel : XamarinViewModel
    {
        /// <summary>
        /// Status values are compared as strings with a row's status. In SetStatusLook only
        /// StatusApproved gets the approved look, and every other value, including StatusRejected,
        /// gets the other look.
        /// </summary>
        private const int StatusApproved = 1;
        private const int StatusRejected = 2;

        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IEmployeesAppService _employeesAppService;
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;

        private string _idUser;
        private string _client;
        private bool _changeStatus;

        public ObservableRangeCollection<MaterialRequestListModel> MaterialRequests { get; } = new ObservableRangeCollection<MaterialRequestListModel>();

        /// <summary>
        /// These raise no change notification. Only the constructor and ConsultAsync set them.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public bool ChangeStatus
        {
            get { return _changeStatus; }
            set
            {
                _changeStatus = value;
                RaisePropertyChanged(() => ChangeStatus);
            }
        }

        public string Title
        {
            // The count inside the parentheses is re-read only when Title is raised after a fetch.
            get { return L.LocalizeWithParantheses("MaterialRequest", MaterialRequests.Count); }
        }

        public ICommand PageAppearingCommand => AsyncCommand.Create(FetchMaterialRequestsAsync);
        public ICommand RefreshCommand => AsyncCommand.Create(FetchMaterialRequestsAsync);
        public ICommand BtnNewCommand => AsyncCommand.Create(() => OpenMaterialRequestAsync(null));
        public ICommand BtnConsultCommand => AsyncCommand.Create(ConsultAsync);
        public ICommand BtnApproveCommand => AsyncCommand.Create(() => UpdateSelectedStatusAsync(StatusApproved));
        public ICommand BtnRejectCommand => AsyncCommand.Create(() => UpdateSelectedStatusAsync(StatusRejected));
        /// <summary>
        /// Unlike the AsyncCommand properties above, these two are created once in the constructor.
        /// </summary>
        public Command ItemTappedCommand { get; }
        public Command ImageTappedCommand { get; }

        public MaterialRequestViewModel(
            IAccessTokenManager accessTokenManager,
            IEmployeesAppService employeesAppService,
            ProxyFileUploadControllerService proxyFileUploadControllerService)
        {
            _accessTokenManager = accessTokenManager;
            _employeesAppService = employeesAppService;
            _proxyFileUploadControllerService = proxyFileUploadControllerService;

            // These values are read once here, so a signed-in ResultLogin must exist when the view
            // model is built, and the values stay fixed for its lifetime.
            _idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            _client = _accessTokenManager.ResultLogin.UserDto.Client ?? string.Empty;
            ChangeStatus = !_accessTokenManager.ResultLogin.UserDto.OnlyIsData;

            // The current month, as the other list pages start.
            StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // On the 14th of a 30-day month, StartDate is the 1st and EndDate is the 30th, both at
            // midnight.
            EndDate = StartDate.AddMonths(1).AddDays(-1);

            ItemTappedCommand = new Command(async item => await OpenMaterialRequestAsync(item as MaterialRequestListModel));
            ImageTappedCommand = new Command(OnImageTapped);
        }

        private async Task FetchMaterialRequestsAsync()
        {
            try
            {
                IsBusy = true;
                var result = await _employeesAppService.GetMaterialRequestByUser(_idUser, StartDate, EndDate, 0, _client);

                var rows = new List<MaterialRequestListModel>();
                // A null result still leads to ReplaceRange with an empty list, so the page is
                // cleared.
                if (result != null)
                {
                    foreach (DataRow row in result.Rows)
                    {
                        var materialRequest = new MaterialRequestListModel
                        {
                            idMaterialRequest = row["idMaterialRequest"].ToString(),
                            name = row["name"].ToString(),
                            department = row["department"].ToString(),
                            number = row["number"].ToString(),
                            idEmployees = row["idEmployees"].ToString(),
                            idMaterialRequestOptions = row["idMaterialRequestOptions"].ToString(),
                            size = row["size"].ToString(),
                            quantity = row["quantity"].ToString(),
                            description = row["description"].ToString(),
                            status = row["status"].ToString(),
                            createdAt = Convert.ToDateTime(row["createdAt"]).ToString("dd-MM-yyyy HH:mm"),
                            photoName = row["photoName"].ToString(),
                            PhotoUri = _accessTokenManager.ResultLogin.EmployeeList.FirstOrDefault(e => e.IdEmployees.ToString() == row["idEmployees"].ToString())?.PhotoUri
                        };
                        SetStatusLook(materialRequest);
                        rows.Add(materialRequest);
                    }
                }

                // The collection is replaced only after every row has mapped. A row that throws
                // during conversion, for example in createdAt, goes to the catch and leaves the
                // old contents on screen.
                MaterialRequests.ReplaceRange(rows);
                RaisePropertyChanged(() => Title);
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingData"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void SetStatusLook(MaterialRequestListModel materialRequest)
        {
            // Compared with "1"; any other text, empty included, counts as not approved.
            var approved = materialRequest.status == StatusApproved.ToString();
            materialRequest.BgColour = Color.FromHex(approved ? "#E9F4DB" : "#F4DBDC");
            materialRequest.ImgSrc = approved
                ? "resource://access.track.UI.Assets.Images.SVG.botao_ativado_b.svg"
                : "resource://access.track.UI.Assets.Images.SVG.botao_desativado_b.svg";
        }

        /// <summary>
        /// A null row opens an empty request.
        /// </summary>
        private async Task OpenMaterialRequestAsync(MaterialRequestListModel materialRequest)
        {
            try
            {
                // Rows are passed through unchanged, and the popup gets the same object that is
                // shown in the list.
                var popUpPage = new MaterialRequestAddFilesView(_proxyFileUploadControllerService, materialRequest);
                await PopupNavigation.Instance.PushAsync(popUpPage, true);
                // The popup's result is ignored. Waiting for it makes the refetch happen only
                // after the popup has closed.
                await popUpPage.ResultFromPopUp();
                await FetchMaterialRequestsAsync();
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
        }

        private async Task ConsultAsync()
        {
            // A null result or fewer than two dates leaves the period and the list as they are.
            // Otherwise the first two dates are used in the order given, with no check that the
            // start comes first.
            IEnumerable<DateTime> dateTimes = await PopUpWindow.DateFilterBox();
            if (dateTimes != null && dateTimes.Count() >= 2)
            {
                StartDate = dateTimes.First();
                EndDate = dateTimes.Skip(1).First();
                await FetchMaterialRequestsAsync();
            }
        }

        private void OnImageTapped(object obj)
        {
            // Users who cannot change status, and any tapped object that is not a list row, are
            // ignored.
            if (!ChangeStatus || !(obj is MaterialRequestListModel materialRequest)) return;

            // Selecting shows the selection colour and image. Deselecting goes back to the status
            // look, because the earlier look is not stored.
            materialRequest.isSelected = !materialRequest.isSelected;
            if (materialRequest.isSelected)
            {
                materialRequest.BgColour = Color.FromHex("#dae3dc");
                materialRequest.ImgSrc = "resource://access.track.UI.Assets.Images.SVG.botao_aprovar.svg";
            }
            else
            {
                SetStatusLook(materialRequest);
            }
        }

        private async Task UpdateSelectedStatusAsync(int status)
        {
            var selected = MaterialRequests.Where(x => x.isSelected).ToList();
            // A user who cannot change status sees the same toast as one with nothing selected.
            if (!ChangeStatus || selected.Count == 0)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneRequest"));
                return;
            }

            try
            {
                // Requests are sent one by one; the first failure stops the loop, and the requests
                // sent before it are not undone.
                foreach (var materialRequest in selected)
                {
                    await _employeesAppService.UpdateMaterialRequestStatus(materialRequest.idMaterialRequest, status, _client);
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
            // Sits outside the try, so the list reloads, and the selection clears, after success
            // and failure alike.
            await FetchMaterialRequestsAsync();
        }
    }
}
