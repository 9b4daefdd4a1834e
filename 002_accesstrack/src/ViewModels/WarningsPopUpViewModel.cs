/*
 * Loads the logged-in employee's warnings into GroupWarning and attaches each warning's documents.
 * The constructor reads user, client and employee ids once from the login result, so an instance
 * keeps the ids of the login that existed when it was built. RefreshWarningsAsync fetches the
 * warning rows and then makes one documents request per warning, in row order, building models
 * from named columns. IsBusy is set for the load and reset in finally.
 */
using access.track.Authorization.Users;
using access.track.Dalbevia;
using access.track.Models.Warnings;
using access.track.Services.Permission;
using access.track.ViewModels.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace access.track.ViewModels
{
    public class WarningsPopUpViewModel : XamarinViewModel
    {
        /// <summary>
        /// Always returns the same collection instance, which is cleared and refilled in place, so
        /// bindings stay on it.
        /// </summary>
        public ObservableCollection<WarningsNewModel> GroupWarning { get { return _groupWarning; } }
        private List<DocumentsModel> _documents { get; set; } = new List<DocumentsModel>();
        private ObservableCollection<WarningsNewModel> _groupWarning { get; set; } = new ObservableCollection<WarningsNewModel>();
        private readonly IUserAppService _userAppService;
        private readonly IPermissionService _permissionService;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly ApiClient.IAccessTokenManager _accessTokenManager;
        private string idUser;
        private string client;
        private string idEmployee;
        public WarningsPopUpViewModel(IUserAppService userAppService, IPermissionService permissionService, IMovimentsAppService movimentsAppService, ApiClient.IAccessTokenManager accessTokenManager)
        {
            _movimentsAppService = movimentsAppService;
            _userAppService = userAppService;
            _permissionService = permissionService;
            _accessTokenManager = accessTokenManager;

            // ResultLogin and its UserDto must be set before construction, or these reads throw.
            idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            client = _accessTokenManager.ResultLogin.UserDto.Client;
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
        }
        /// <summary>
        /// When the warnings call returns null, the current GroupWarning contents are kept.
        /// Exceptions propagate after IsBusy is reset.
        /// </summary>
        private async System.Threading.Tasks.Task RefreshWarningsAsync()
        {
            IsBusy = true;
            try
            {
            
                DataTable result = await _movimentsAppService.getWarningsByEmployee(idEmployee,idUser,client);
                if (result != null)
                {
                    _groupWarning.Clear();
                    foreach (DataRow row in result.Rows)
                    {
                        WarningsNewModel newGroup = new WarningsNewModel()
                        {
                            IdWarnings = row["idWarnings"].ToString(),
                            PublishDate = row["publishDate"].ToString(),
                            Title = row["title"].ToString(),
                            Description = row["description"].ToString(),
                        };


                        DataTable documentsResult = await _movimentsAppService.getWarningsDocumentsByWarning(row["idWarnings"].ToString(),client);
                        if (documentsResult != null)
                        {
                            // A fresh list for each warning keeps warnings from sharing documents.
                            // When the documents call returns null, that warning's documents are
                            // left unset.
                            _documents = new List<DocumentsModel>();
                            foreach (DataRow rowD in documentsResult.Rows)
                            {
                                _documents.Add(new DocumentsModel() { documentName = rowD["documentName"].ToString(), idWarningsDocuments = rowD["idWarningsDocuments"].ToString() });
                            }
                            newGroup.documents = _documents;

                        }


                        _groupWarning.Add(newGroup);
                    }
                }
            }
            finally
            {
                IsBusy = false;
            }
            
        }
    }
}
