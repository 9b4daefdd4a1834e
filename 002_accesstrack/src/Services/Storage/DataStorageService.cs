/*
 * Persists the login session, offline movements, employees, sectors, tasks and the API URL as JSON
 * text under fixed keys. Store methods all funnel into StoreAsync, retrievals into Retrieve or
 * RetrieveList, and removals into Remove, and all three share one set of serializer settings.
 * StoreAccessTokenAsync reads the stored authenticate result before rewriting it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.ApiClient.Models;
using access.track.Models.Common;
using access.track.Models.Employees;
using access.track.Models.TaskManagement;
using access.track.Sessions.Dto;
using Abp.Dependency;
using MvvmHelpers;
using Newtonsoft.Json;
using time.track.utils.Models;
using track.Models;
using Xamarin.Forms;

namespace access.track.Services.Storage
{
    /// <summary>
    /// Keeps each item as JSON in Application.Properties, saved to the device at every store.
    /// A retrieve of an item never stored gives null; of a list never stored, an empty list.
    /// </summary>
    public class DataStorageService : IDataStorageService, ISingletonDependency
    {
        /// <summary>
        /// Keys of the single entries. Changing a key's text leaves data already saved under the
        /// old text unreachable, because Retrieve looks up only the new text.
        /// </summary>
        private const string AuthenticateResultKey = "AuthenticateResult";
        private const string ClientResultKey = "ClientResult";
        private const string LoginInfoKey = "LoginInfo";
        private const string TenantInfoKey = "TenantInfo";
        private const string ResultLoginKey = "ResultLogin";
        private const string PhotosKey = "Photos";
        private const string CurrentSectorKey = "CurrentSector";
        private const string CurrentListSectorKey = "CurrentListSector";
        private const string EmployeesListKey = "EmployeesList";
        private const string EmployeesLoginTaskManagementListKey = "EmployeesLoginTaskManagementList";
        private const string CurrentApiUrlKey = "CurrentApiUrl";
        private const string OfflineMovimentsKey = "OfflineMoviments";
        private const string MovimentListKey = "MovimentList";
        private const string CurrentTasksKey = "CurrentTasks";
        private const string CurrentChildTasksKey = "CurrentChildTasks";
        /// <summary>
        /// Prefix of the per-key movement entries. For example, StoreMovimentsAsync with key "42"
        /// writes "Moviment_42", which ClearOfflineMoviment("42") removes. ClearSessionPersistance
        /// does not touch these entries.
        /// </summary>
        private const string MovimentKeyPrefix = "Moviment_";

        /// <summary>
        /// The five keys that make up the login session. ClearSessionPersistance removes exactly
        /// these.
        /// </summary>
        private static readonly string[] SessionKeys =
        {
            AuthenticateResultKey, ClientResultKey, LoginInfoKey, TenantInfoKey, ResultLoginKey
        };

        public async Task StoreAccessTokenAsync(string newAccessToken)
        {
            // Only the token changes. A stored result keeps its other fields, and when none is
            // stored, a fresh model holding just the token is saved.
            var authenticateResult = RetrieveAuthenticateResult() ?? new AbpAuthenticateResultModel();
            authenticateResult.AccessToken = newAccessToken;
            await StoreAuthenticateResultAsync(authenticateResult);
        }

        /// <summary>
        /// Authenticate result and client result share one type but live under separate keys, so
        /// storing one never overwrites the other.
        /// </summary>
        public Task StoreAuthenticateResultAsync(AbpAuthenticateResultModel authenticateResultModel) => StoreAsync(AuthenticateResultKey, authenticateResultModel);

        public Task StoreClientDataAsync(AbpAuthenticateResultModel authenticateResultModel) => StoreAsync(ClientResultKey, authenticateResultModel);

        public AbpAuthenticateResultModel RetrieveAuthenticateResult() => Retrieve<AbpAuthenticateResultModel>(AuthenticateResultKey);

        public AbpAuthenticateResultModel RetrieveClientResult() => Retrieve<AbpAuthenticateResultModel>(ClientResultKey);

        public TenantInformation RetrieveTenantInfo() => Retrieve<TenantInformation>(TenantInfoKey);

        public GetCurrentLoginInformationsOutput RetrieveLoginInfo() => Retrieve<GetCurrentLoginInformationsOutput>(LoginInfoKey);

        /// <summary>
        /// Forgets the login (authenticate results, login information, tenant); offline
        /// movements, employees, sectors and tasks stay.
        /// </summary>
        public void ClearSessionPersistance()
        {
            // Each present key is removed and saved on its own, and absent keys are skipped.
            foreach (var key in SessionKeys)
            {
                Remove(key);
            }
        }

        public Task StoreLoginInformationAsync(GetCurrentLoginInformationsOutput loginInfo) => StoreAsync(LoginInfoKey, loginInfo);

        public Task StoreTenantInfoAsync(TenantInformation tenantInfo) => StoreAsync(TenantInfoKey, tenantInfo);

        public Task StoreResultLoginAsync(ResultLoginDto resultLogin) => StoreAsync(ResultLoginKey, resultLogin);

        public ResultLoginDto RetrieveResultLogin() => Retrieve<ResultLoginDto>(ResultLoginKey);

        /// <summary>
        /// The key selects one of many separate movement entries. StoreOfflineMovimentsAsync, by
        /// contrast, keeps a whole list under a single key.
        /// </summary>
        public Task StoreMovimentsAsync(MovimentsModel addMovimentsOffline, string key) => StoreAsync(MovimentKeyPrefix + key, addMovimentsOffline);

        public MovimentsModel RetrieveMovimentsResult(string key) => Retrieve<MovimentsModel>(MovimentKeyPrefix + key);

        public Task StorePhotosAsync(PhotoStorageModel photoStorage) => StoreAsync(PhotosKey, photoStorage);

        public PhotoStorageModel RetrievePhotoFromStorage() => Retrieve<PhotoStorageModel>(PhotosKey);

        public Task StoreCurrentSectorAsync(SectorsModel currentSector) => StoreAsync(CurrentSectorKey, currentSector);

        public SectorsModel RetrieveCurrentSectorFromStorage() => Retrieve<SectorsModel>(CurrentSectorKey);

        public Task StoreCurrentListSectorAsync(ObservableRangeCollection<SectorsModel> currentSector) => StoreAsync(CurrentListSectorKey, currentSector);

        /// <summary>
        /// Returns a new empty collection when nothing is stored, so callers can enumerate without
        /// a null check.
        /// </summary>
        public ObservableRangeCollection<SectorsModel> RetrieveCurrentListSectorFromStorage() => RetrieveList<ObservableRangeCollection<SectorsModel>>(CurrentListSectorKey);

        public void ClearOfflineMoviment(string key) => Remove(MovimentKeyPrefix + key);

        /// <summary>
        /// Removes any entry by its raw key, including the session and list keys above. Unlike
        /// ClearOfflineMoviment, it adds no prefix.
        /// </summary>
        public void ClearStoredCacheByKey(string key) => Remove(key);

        public Task StoreEmployeesListAsync(ObservableRangeCollection<EmployeeResult> EmployeesList) => StoreAsync(EmployeesListKey, EmployeesList);

        public ObservableRangeCollection<EmployeeResult> RetrieveEmployeesListFromStorage() => RetrieveList<ObservableRangeCollection<EmployeeResult>>(EmployeesListKey);

        public void ClearEmployeesListFromStorage() => Remove(EmployeesListKey);

        public Task StoreEmployeesLoginTaskManagementListAsync(EmployeesLoginTaskManagementListStorageModel EmployeesList) => StoreAsync(EmployeesLoginTaskManagementListKey, EmployeesList);

        public EmployeesLoginTaskManagementListStorageModel RetrieveEmployeesLoginTaskManagementListFromStorage() => Retrieve<EmployeesLoginTaskManagementListStorageModel>(EmployeesLoginTaskManagementListKey);

        public Task StoreCurrentApiUrlAsync(string currentApiUrl) => StoreAsync(CurrentApiUrlKey, currentApiUrl);

        /// <summary>
        /// The URL is stored as a JSON string and deserialized back, and it is null when never
        /// stored.
        /// </summary>
        public string RetrieveCurrentApiUrlFromStorage() => Retrieve<string>(CurrentApiUrlKey);

        public Task StoreOfflineMovimentsAsync(List<MovimentsModel> addMovimentsOffline) => StoreAsync(OfflineMovimentsKey, addMovimentsOffline);

        public List<MovimentsModel> RetrieveOfflineMovimentsResult() => RetrieveList<List<MovimentsModel>>(OfflineMovimentsKey);

        public void ClearOfflineMovimentList() => Remove(OfflineMovimentsKey);

        public Task StoreMovimentListAsync(List<AddMovementMobileRequest> addMovimentsOffline) => StoreAsync(MovimentListKey, addMovimentsOffline);

        public List<AddMovementMobileRequest> RetrieveMovimentList() => RetrieveList<List<AddMovementMobileRequest>>(MovimentListKey);

        public void ClearMovimentList() => Remove(MovimentListKey);

        /// <summary>
        /// The child flag selects one of two keys, so the child task list and the top-level task
        /// list never overwrite each other.
        /// </summary>
        public Task StoreCurrentTasksAsync(ObservableRangeCollection<access.track.Models.Employees.TaskManagementModel> currentTasks, bool child) => StoreAsync(child ? CurrentChildTasksKey : CurrentTasksKey, currentTasks);

        public ObservableRangeCollection<access.track.Models.Employees.TaskManagementModel> RetrieveCurrentListTasksFromStorage(bool child) => RetrieveList<ObservableRangeCollection<access.track.Models.Employees.TaskManagementModel>>(child ? CurrentChildTasksKey : CurrentTasksKey);

        private static Task StoreAsync<T>(string key, T value)
        {
            // The value is stored as JSON text. Storing null writes the text "null", which reads
            // back as null, or as an empty list through RetrieveList.
            Application.Current.Properties[key] = JsonConvert.SerializeObject(value, JsonSettings);
            // Returns the save task. Callers that await it wait for the write to the device.
            return Application.Current.SavePropertiesAsync();
        }

        /// <summary>
        /// The new() constraint lets a missing entry, or a stored "null", become an empty
        /// collection instead of null.
        /// </summary>
        private static T RetrieveList<T>(string key) where T : new() => Retrieve<T>(key) ?? new T();

        private static T Retrieve<T>(string key)
        {
            // A missing key, or a value that is not a string, gives default, which is null for
            // reference types.
            if (!Application.Current.Properties.TryGetValue(key, out var json) || !(json is string text))
            {
                return default;
            }

            // Text that is not valid JSON for T makes JsonConvert throw, and nothing here catches
            // it.
            return JsonConvert.DeserializeObject<T>(text, JsonSettings);
        }

        private static void Remove(string key)
        {
            // Properties.Remove returns false for an absent key, so clearing a missing entry does
            // not save.
            if (Application.Current.Properties.Remove(key))
            {
                // The save is started but not awaited, which keeps the Remove-based methods
                // synchronous.
                Application.Current.SavePropertiesAsync();
            }
        }

        /// <summary>
        /// Reference loops are dropped instead of throwing. Null properties are left out of the
        /// JSON, so after reading they hold whatever the type's constructor gives them.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore
        };
    }
}
