/*
 * Popup page that lists one employee's documents and lets the user filter them by document type.
 * The constructor stores the employee id, puts an "All" entry with an empty id at the top of the
 * type list, and binds the list view. OnAppearing loads the document types and the unfiltered
 * document list under a busy indicator. Pull-to-refresh reloads the documents using the type
 * chosen in the picker. Tapping a document fetches its file details and opens a download URL
 * through the system launcher; the URL's shape depends on ApiUrlConfig.NewApi.
 */
using Abp.Dependency;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;
using access.track.Services;
using access.track.UI;
using Acr.UserDialogs;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using System;
using System.ComponentModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace access.track.Views
{
    public partial class EmployeesDocumentsView : Rg.Plugins.Popup.Pages.PopupPage, IXamarinView, ITransientDependency, INotifyPropertyChanged
    {
        /// <summary>
        /// The page raises its own PropertyChanged for these properties, but the list view and
        /// picker get their ItemsSource assigned in code rather than through bindings.
        /// </summary>
        public ObservableRangeCollection<DocumentsTimeDto> DocumentsTimeDtoFileList
        {
            get => _documentsTimeDtoFileList;
            set
            {
                _documentsTimeDtoFileList = value;
                RaisePropertyChanged("DocumentsTimeDtoFileList");
            }
        }
        public ObservableRangeCollection<DocumentsTypeDto> DocumentsTypeDtoList
        {
            get => _documentsTypeDtoList;
            set
            {
                _documentsTypeDtoList = value;
                RaisePropertyChanged("DocumentsTypeDtoList");
            }
        }
        public DocumentsTypeDto SelectedDocumentsTypeDto
        {
            get => _selectedDocumentsTypeDto;
            set
            {
                _selectedDocumentsTypeDto = value;
                RaisePropertyChanged("SelectedDocumentsTypeDto");
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        ObservableRangeCollection<DocumentsTimeDto> _documentsTimeDtoFileList = new ObservableRangeCollection<DocumentsTimeDto>();
        ObservableRangeCollection<DocumentsTypeDto> _documentsTypeDtoList = new ObservableRangeCollection<DocumentsTypeDto>();
        /// <summary>
        /// Starts as an empty placeholder and is replaced by the "All" entry once the document
        /// types load.
        /// </summary>
        DocumentsTypeDto _selectedDocumentsTypeDto = new DocumentsTypeDto();
        readonly IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        readonly IEmployeesAppService _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();
        /// <summary>
        /// Set only by the constructor and passed as the first argument of every document query.
        /// </summary>
        string idEmployee = "";
        public EmployeesDocumentsView(string pIdEmployee)
        {
            idEmployee = pIdEmployee;
            InitializeComponent();
            // In dark theme, the close icon is switched to a different SVG asset.
            if (ThemeService.Instance.IsDarkTheme())
            {
                closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
            }
            // The empty id matters. OnAppearing also sends "" as the type filter, so refreshing
            // with "All" selected makes the same request as the first load.
            DocumentsTypeDtoList.Add(new DocumentsTypeDto() { id = "", name = LocalTranslation.All });
            DocumentsTimeDtoFileListView.ItemsSource = DocumentsTimeDtoFileList;
        }
       
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                await UserDialogHelper.SetBusyAsync(async () =>
                {
                    // The first argument is left empty. The client value comes from the stored
                    // login result, so a user must already be logged in.
                    var documentType = await _employeesAppService.GetAllDocumentsType("", _accessTokenManager.ResultLogin.UserDto.Client);
                    // The second argument is the logged-in user's own IdEmployees, not the
                    // employee being shown.
                    var documentList = await _employeesAppService.GetEmployeeDocuments(idEmployee, _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), "", _accessTokenManager.ResultLogin.UserDto.Client);

                    if (documentType != null && documentType.Count > 0)
                    {
                        // Runs only when types came back. It picks the "All" entry before the
                        // fetched types are added after it.
                        SelectedDocumentsTypeDto = DocumentsTypeDtoList.FirstOrDefault();
                        // Adds the whole range with a single Add notification instead of one
                        // notification per item.
                        DocumentsTypeDtoList.AddRange(documentType, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
                        documentTypeBtn.ItemsSource = DocumentsTypeDtoList;
                    }
                    if (documentList != null && documentList.Count > 0) DocumentsTimeDtoFileList.AddRange(documentList, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
                    DocumentsTimeDtoFileListView.ItemsSource = DocumentsTimeDtoFileList;
                    // Preselects "All", so the first refresh stays unfiltered until the user picks
                    // a type.
                    documentTypeBtn.SelectedItem = DocumentsTypeDtoList.FirstOrDefault();
                });
            }
            catch (Exception ex)
            {
                // A failure is only logged to the console. The page keeps whatever was added
                // before the exception.
                Console.WriteLine(ex.ToString());
            }
         
        }
        async void DocumentsTimeDtoFileListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The loading overlay is hidden on both paths below, including when nothing valid was
            // tapped.
            UserDialogs.Instance.ShowLoading(LocalTranslationHelper.Localize("Loading"), MaskType.Black);
            ListView documentListView = (ListView)sender;
            // Reads the list view's SelectedItem rather than e.Item.
            DocumentsTimeDto selectedFile = (DocumentsTimeDto)documentListView.SelectedItem;
            try
            {
                if (selectedFile != null && !string.IsNullOrEmpty(selectedFile.idDocuments))
                {
                    var result = await _employeesAppService.GetEmployeeDocumentsById(selectedFile.idDocuments, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (result != null)
                    {
                        string fileUrl = "";
                        // Example with BaseUrl B, token T and FileName "my doc.pdf". The old form
                        // gives B + "File/DownloadTempFile?FileName=my
                        // doc.pdf&fileType=…&fileToken=T", joining B with no separator. The new
                        // form gives "B/T/mydoc.pdf", with the spaces removed.
                        if (!ApiUrlConfig.NewApi)
                        {
                            fileUrl = $"{ApiUrlConfig.BaseUrl}File/DownloadTempFile?FileName={result.FileName}&fileType={result.FileType}&fileToken={result.FileToken}";
                        }
                        else
                        {
                            fileUrl = ApiUrlConfig.BaseUrl + "/" + result.FileToken + "/" + result.FileName.Replace(" ", "");
                        }

                        // `new Uri` throws on a malformed URL. The catch below then hides the
                        // overlay and shows the message as a toast.
                        await Launcher.OpenAsync(new Uri(fileUrl));
                    }
                }
                UserDialogs.Instance.HideLoading();
            }
            catch (Exception Ex)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Toast(Ex.Message);
            }
        }

        private async void closeButton_Clicked(System.Object sender, System.EventArgs e)
        {

            // PopAllAsync closes every popup on the stack, whereas okBtn's PopAsync closes only
            // the top one.
            await PopupNavigation.Instance.PopAllAsync();
        }

        private async void okBtn_Clicked(System.Object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private async void cancelButton_Clicked(System.Object sender, System.EventArgs e)
        {
            await PopupNavigation.Instance.PopAllAsync();
        }

        private async void DocumentsTimeDtoFileListView_Refreshing(object sender, EventArgs e)
        {
            try
            {
               
                await UserDialogHelper.SetBusyAsync(async () =>
                {
                    
                    // The list is cleared before the request, so it stays empty if the call fails
                    // or returns nothing.
                    DocumentsTimeDtoFileList.Clear();
                    SelectedDocumentsTypeDto = (DocumentsTypeDto)documentTypeBtn.SelectedItem;
                    // The picker's current type id filters the request. The "All" entry sends an
                    // empty id, just like the initial load.
                    var documentList = await _employeesAppService.GetEmployeeDocuments(idEmployee, _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), SelectedDocumentsTypeDto.id, _accessTokenManager.ResultLogin.UserDto.Client);
                    if (documentList != null && documentList.Count > 0)
                    {
                        DocumentsTimeDtoFileList.AddRange(documentList, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
                    }
                });
            }
            catch
            {
            }
            finally
            {
                // The finally block stops the pull-to-refresh spinner whether the reload succeeded
                // or threw.
                DocumentsTimeDtoFileListView.IsRefreshing = false;
            }
        }
    }
}
