/*
 * Persistence contract for session and offline data, covering tokens, authentication and login
 * results, tenant info, the API URL, sectors, employees, tasks, photos and movement records. Most
 * items pair an async Store method with a synchronous Retrieve method, and some also have a Clear
 * method. Movements are kept in three ways: as single records by key, as a list of MovimentsModel,
 * and as a list of AddMovementMobileRequest.
 */
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.ApiClient.Models;
using access.track.Models.Common;
using access.track.Models.Employees;
using access.track.Models.TaskManagement;
using access.track.Sessions.Dto;
using MvvmHelpers;
using time.track.utils.Models;
using track.Models;

namespace access.track.Services.Storage
{
    public interface IDataStorageService
    {
        Task StoreAccessTokenAsync(string newAccessToken);
        Task StoreAuthenticateResultAsync(AbpAuthenticateResultModel authenticateResultModel);
        /// <summary>
        /// Takes the same model type as StoreAuthenticateResultAsync, but RetrieveClientResult is
        /// its matching read.
        /// </summary>
        Task StoreClientDataAsync(AbpAuthenticateResultModel authenticateResultModel);
        AbpAuthenticateResultModel RetrieveAuthenticateResult();
        AbpAuthenticateResultModel RetrieveClientResult();
        TenantInformation RetrieveTenantInfo();
        GetCurrentLoginInformationsOutput RetrieveLoginInfo();
        void ClearSessionPersistance();
        Task StoreLoginInformationAsync(GetCurrentLoginInformationsOutput loginInfo);
        Task StoreTenantInfoAsync(TenantInformation tenantInfo);
        Task StoreResultLoginAsync(ResultLoginDto resultLogin);
        ResultLoginDto RetrieveResultLogin();
        /// <summary>
        /// The key picks the record; use the same key with RetrieveMovimentsResult and
        /// ClearOfflineMoviment.
        /// </summary>
        Task StoreMovimentsAsync(MovimentsModel addMovimentsOffline, string key);
        MovimentsModel RetrieveMovimentsResult(string key);
        Task StorePhotosAsync(PhotoStorageModel photoStorage);
        PhotoStorageModel RetrievePhotoFromStorage();
        Task StoreCurrentSectorAsync(SectorsModel currentSector);
        SectorsModel RetrieveCurrentSectorFromStorage();
        Task StoreCurrentListSectorAsync(ObservableRangeCollection<SectorsModel> currentSector);
        ObservableRangeCollection<SectorsModel> RetrieveCurrentListSectorFromStorage();
        void ClearOfflineMoviment(string key);
        void ClearStoredCacheByKey(string key);
        Task StoreEmployeesListAsync(ObservableRangeCollection<EmployeeResult> EmployeesList);
        ObservableRangeCollection<EmployeeResult> RetrieveEmployeesListFromStorage();
        void ClearEmployeesListFromStorage();
        Task StoreEmployeesLoginTaskManagementListAsync(EmployeesLoginTaskManagementListStorageModel EmployeesList);
        EmployeesLoginTaskManagementListStorageModel RetrieveEmployeesLoginTaskManagementListFromStorage();
        Task StoreCurrentApiUrlAsync(string currentApiUrl);
        string RetrieveCurrentApiUrlFromStorage();
        /// <summary>
        /// Stores a whole list, separate from the keyed records above; ClearOfflineMovimentList
        /// empties it.
        /// </summary>
        Task StoreOfflineMovimentsAsync(System.Collections.Generic.List<MovimentsModel> addMovimentsOffline);
        System.Collections.Generic.List<MovimentsModel> RetrieveOfflineMovimentsResult();
        void ClearOfflineMovimentList();
        /// <summary>
        /// Stores the request objects, a list separate from the MovimentsModel list;
        /// ClearMovimentList empties it.
        /// </summary>
        Task StoreMovimentListAsync(System.Collections.Generic.List<AddMovementMobileRequest> addMovimentsOffline);
        System.Collections.Generic.List<AddMovementMobileRequest> RetrieveMovimentList();
        void ClearMovimentList();
        /// <summary>
        /// RetrieveCurrentListTasksFromStorage also takes a child flag, so pass the same value to
        /// read this list back.
        /// </summary>
        Task StoreCurrentTasksAsync(ObservableRangeCollection<access.track.Models.Employees.TaskManagementModel> currentTasks, bool child);
        ObservableRangeCollection<access.track.Models.Employees.TaskManagementModel> RetrieveCurrentListTasksFromStorage(bool child);
    }
}
