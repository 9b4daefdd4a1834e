/*
 * Static helpers that view models share: user feedback (a local notification plus a timed alert or
 * toast), LIKE-style pattern matching, HTTP client setup, server parameter lookups, geolocation,
 * tree-row styling and a device-side queue of punches. StoreMovimentAsync appends a punch to the
 * stored list. SendStoredMovementsAsync later posts each pending punch, records the outcome on the
 * item, rewrites the whole list and reports the results through ShowUserMessageResult. Services
 * are resolved from DependencyResolver inside each call. The user, employee and client ids come
 * from the access-token manager's login result. Many methods catch exceptions and return a neutral
 * value (false, empty string, null, -1 or a zero position) instead of throwing.
 */
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Models.Common;
using access.track.Models.Employees;
using access.track.shared.old;
using access.track.ViewModels.Base;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Services.Storage;
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;
using LocalNotifications = Plugin.LocalNotification.NotificationRequest;
using Plugin.LocalNotification;
using Plugin.LocalNotification.AndroidOption;
using Plugin.LocalNotification.iOSOption;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Flurl.Http;
using System.Text.RegularExpressions;
using MvvmHelpers;

namespace access.track.ViewModels
{
    /// <summary>
    /// Derives from XamarinViewModel, but every member shown here is static and touches no instance
    /// state.
    /// </summary>
    public class Utils : XamarinViewModel
    {
        public static object EmployeesStorage { get; internal set; }
        /// <summary>
        /// Async void, so callers cannot await it and its exceptions are not seen by them. Text is
        /// generated only when both title and MovTypeText are empty. An offline punch gets a saved
        /// message with the full date. An online punch is matched as a string against the entry
        /// types or the exit types and gets the hour only. The notification is always raised first;
        /// the alert follows for 3 seconds only when showPopUp is set. On any exception the alert
        /// is retried for 5 seconds, whatever showPopUp says.
        /// </summary>
        public static async void ShowUserMessageResult(DateTime movimentDate, string pMovimentType, bool offlineMoviment = false, bool showPopUp = true, string title = "", string MovTypeText = "", bool usePopUpMessage = false)
        {
            try
            {
                // A caller that supplies either text, as SendStoredMovementsAsync does with both,
                // keeps it unchanged.
                if (string.IsNullOrEmpty(title) && string.IsNullOrEmpty(MovTypeText))
                {
                    if (offlineMoviment)
                    {
                        MovTypeText = string.Format(LocalTranslationHelper.Localize("MovementAddedSuccessfully") + " " + Environment.NewLine + LocalTranslation.MovementDate + ": " + movimentDate.ToString("dd-MM-yyyy HH:mm"));
                        title = LocalTranslationHelper.Localize("AttendanceSaved") + Environment.NewLine + " ";
                    }
                    else
                    {
                        // The two ifs are independent. A type string that is in neither set leaves
                        // title and MovTypeText empty, and the notification is still shown with
                        // that empty text.
                        if (pMovimentType == StaticOidsTimetrack.oidMovimentsTypeEntryWork || pMovimentType == StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak || pMovimentType == StaticOidsTimetrack.oidMovimentsTypeTaskStart)
                        {
                            MovTypeText = string.Format(LocalTranslationHelper.Localize("MovementAddedSuccessfully") + " " + Environment.NewLine + LocalTranslationHelper.Localize("EntryHour") + ": " + movimentDate.ToString("HH:mm"));
                            title = LocalTranslationHelper.Localize("EntranceMovements") + Environment.NewLine + " ";
                        }

                        if (pMovimentType == StaticOidsTimetrack.oidMovimentsTypeExitWork || pMovimentType == StaticOidsTimetrack.oidMovimentsTypeExitForBreak || pMovimentType == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
                        {
                            MovTypeText = string.Format(LocalTranslationHelper.Localize("MovementAddedSuccessfully") + " " + Environment.NewLine + LocalTranslationHelper.Localize("ExitHour") + ": " + movimentDate.ToString("HH:mm"));
                            title = LocalTranslationHelper.Localize("ExitMovements") + Environment.NewLine + " ";
                        }
                    }
                }

                // Runs before the popup check, so the notification appears even when showPopUp is
                // false.
                await showNotification(title, MovTypeText);

                if (showPopUp)
                    await DisplayAlertForXSeconds(title, MovTypeText, "Ok", 3, usePopUpMessage);
            }
            catch
            {
                // This fallback ignores showPopUp, and any second failure is swallowed.
                try
                {
                    await DisplayAlertForXSeconds(title, MovTypeText, "Ok", 5, usePopUpMessage);
                }
                catch
                {
                    // Ignore
                }
            }

        }
        /// <summary>
        /// In popup mode it waits for whichever finishes first, the user's OK or the delay, and
        /// then cancels the delay. Otherwise it shows a toast and returns at once, ignoring
        /// secondsToDismiss. The message is passed through L.Localize in both modes.
        /// </summary>
        public static async Task DisplayAlertForXSeconds(string title, string message, string OKText, int secondsToDismiss, bool usePopUpMessage = false)
        {
            var cancelSrc = new System.Threading.CancellationTokenSource();

            try
            {
                if (usePopUpMessage)
                {
                    var alertTask = UserDialogs.Instance.AlertAsync(new AlertConfig
                    {
                        Title = title,
                        Message = L.Localize(message),
                        OkText = OKText
                    });

                    var delayTask = Task.Delay(TimeSpan.FromSeconds(secondsToDismiss), cancelSrc.Token);
                    await Task.WhenAny(alertTask, delayTask);
                    // Cancelling stops the pending delay when the user taps OK first. The delay
                    // task is never awaited, so its cancellation raises nothing here.
                    cancelSrc.Cancel();
                }
                else
                {
                    UserDialogs.Instance.Toast(L.Localize(message));
                }
            }
            catch (OperationCanceledException)
            {
                // Ignore
            }
            finally
            {
                // Disposed in finally so the token source is released on every path, including
                // after a failed alert call.
                cancelSrc.Dispose();
            }
        }

        /// <summary>
        /// The notification id is drawn at random from 1 to 1999, because the upper bound of Next
        /// is exclusive. Ids are not tracked, so two calls may draw the same number.
        /// </summary>
        public static async Task showNotification(string Title, string Message)
        {
            Random rd = new Random();
            int rand_num = rd.Next(1, 2000);

            var notification = new LocalNotifications
            {
                NotificationId = rand_num,
                Title = Title,
                Description = Message,
                Android =
                {
                    IconSmallName = new AndroidIcon("ic_notification"),
                    IconLargeName = new AndroidIcon("icon"),
                    Priority = AndroidPriority.High,
                    LaunchAppWhenTapped = false,
                    IsGroupSummary = true,
                    ChannelId = "time.track.Notification"
                },

                iOS =
                {
                    ApplyBadgeValue = true,
                    PlayForegroundSound = true,
                    Priority = iOSPriority.Critical,
                    ShowInNotificationCenter = true,
                    RelevanceScore = 1
                }
            };

            await LocalNotificationCenter.Current.Show(notification);
        }

        /// <summary>
        /// Turns a SQL LIKE pattern into an anchored regex. Regex metacharacters in toFind are
        /// escaped first, then _ becomes any single character and % becomes any run of characters.
        /// Example: Like("abc", "a_c") and Like("abc", "a%") are true, Like("abc", "a.") is false
        /// because the dot is literal. Matching is case-sensitive, and Singleline lets % span
        /// newlines.
        /// </summary>
        public static bool Like(string toSearch, string toFind)
        {
            return new Regex(@"\A" + new Regex(@"\.|\$|\^|\{|\[|\(|\||\)|\*|\+|\?|\\").Replace(toFind, ch => @"\" + ch).Replace('_', '.').Replace("%", ".*") + @"\z", RegexOptions.Singleline).IsMatch(toSearch);
        }

        /// <summary>
        /// Flurl client for an arbitrary base url with a 10-second timeout, a JSON Accept header
        /// and a fixed User-Agent; the caller owns and disposes it. The private overload below
        /// builds the same client for ApiUrlConfig.BaseUrl.
        /// </summary>
        public static IFlurlClient CreateApiClient(string url)
        {
            var client = new FlurlClient(url);
            client.Settings.Timeout = TimeSpan.FromSeconds(10);

            client
                .WithHeader("Accept", new MediaTypeWithQualityHeaderValue("application/json"))
                .WithHeader("User-Agent", "AbpApiClient");

            return client;
        }

        /// <summary>
        /// Convert.ToBoolean parses "True" or "false" in any case and turns a null string into
        /// false. Any other text throws FormatException, which the catch turns into false. The
        /// result stays false unless the lambda passed to WebRequestExecuter runs to completion.
        /// </summary>
        public static async Task<bool> GetParameterByName(string parameterName, string client)
        {
            try
            {
                IUsersAppService _usersAppService = DependencyResolver.Resolve<IUsersAppService>();

                bool result = false;
                await WebRequestExecuter.Execute(async () =>
                {
                    result = Convert.ToBoolean(await _usersAppService.getParameterValueByName(parameterName, client));
                });
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// String variant of the lookup above: the raw value, or "" if resolution or the call
        /// throws.
        /// </summary>
        public static async Task<string> GetParameterByNameS(string parameterName, string client)
        {
            try
            {
                IUsersAppService _usersAppService = DependencyResolver.Resolve<IUsersAppService>();
                string result = "";
                await WebRequestExecuter.Execute(async () =>
                {
                    result = await _usersAppService.getParameterValueByName(parameterName, client);
                });
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// A zero position is the sentinel for unavailable or failed, so callers cannot tell it
        /// from a real 0,0 fix. The accuracy is 50 metres. The fix is bounded twice, by the
        /// 10-second timeout argument and by a token that cancels after 10 seconds.
        /// </summary>
        public static async Task<Position> GetCurrentLocationAsync()
        {
            try
            {
                if (!IsLocationAvailable())
                    return new Position(0.0, 0.0);

                var _locator = CrossGeolocator.Current;
                _locator.DesiredAccuracy = 50;

                var tokenSource = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(10));

                return await Task.Run(async () =>
                    await _locator.GetPositionAsync(TimeSpan.FromSeconds(10), tokenSource.Token)
                );
            }
            catch (Exception)
            {
                return new Position(0.0, 0.0);
            }
        }

        /// <summary>
        /// Returns false on an unsupported platform without reading CrossGeolocator.Current.
        /// </summary>
        public static bool IsLocationAvailable()
        {
            if (!CrossGeolocator.IsSupported)
                return false;

            return CrossGeolocator.Current.IsGeolocationAvailable;
        }

        /// <summary>
        /// Only the counts 0, 3, 6 and 9 map to a fixed color. Any other value, such as 1 or 12,
        /// gets Transparent.
        /// </summary>
        public static Color GetBackgroundColor(int numberSpaces)
        {
            switch (numberSpaces)
            {
                case 0:
                    return Color.FromHex("#e6e8e6");
                case 3:
                    return Color.FromHex("#eef0ee");
                case 6:
                    return Color.FromHex("#f5f7f5");
                case 9:
                    return Color.FromHex("#fbfcfb");
                default:
                    return Color.Transparent;
            }
        }
        /// <summary>
        /// Counts 3, 6 and 9 each map to one image. Every other value, including 0, returns null,
        /// so callers must accept a null Uri.
        /// </summary>
        public static Uri GetParentImage(int numberSpaces)
        {
            switch (numberSpaces)
            {
                case 3:
                    return new Uri("https://cloudapi.example/Images/tree_child1.png");
                case 6:
                    return new Uri("https://cloudapi.example/Images/tree_child2.png");
                case 9:
                    return new Uri("https://cloudapi.example/Images/tree_child3.png");
            }
            return null;
        }
        /// <summary>
        /// Fetches the task tree for the user's current position and caches parent and child tasks
        /// separately: parents are stored with false and children with true. When location is
        /// unavailable, the zero position is sent as "0" and "0". Errors are only written to the
        /// console.
        /// </summary>
        public static async Task GetAllTasksByCurrentLocationTree()
        {
            try
            {
                var location = await GetCurrentLocationAsync();

                var dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
                var _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
                var _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();

                // ToString follows the current culture, so the comma is replaced. Example: in a
                // culture with a decimal comma, 38,7223 becomes "38.7223" before it is sent.
                TaskManagementModelResultDto result = await _employeesAppService.getAllTaskManagementWithZoneTree("", false, _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString(), _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), location.Latitude.ToString().Replace(",", "."), location.Longitude.ToString().Replace(",", "."), _accessTokenManager.ResultLogin.UserDto.Client);
                if (result != null)
                {
                    // The clearing runs only after a non-null result. A failed call or a null
                    // response leaves the previously cached task lists in place.
                    dataStorageService.ClearStoredCacheByKey("CurrentSessionStoredTaskFather");
                    dataStorageService.ClearStoredCacheByKey("CurrentSessionStoredTaskChild");
                    await dataStorageService.StoreCurrentTasksAsync(new ObservableRangeCollection<TaskManagementModel>(result.TasksFather), false);
                    await dataStorageService.StoreCurrentTasksAsync(new ObservableRangeCollection<TaskManagementModel>(result.TasksChild),true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in GetAllTasksByCurrentLocation: " + ex.Message);
            }
        }
        /// <summary>
        /// The two default file names skip the server and return null. Any other name returns the
        /// table only when it has at least one row, and otherwise returns null. Exceptions also
        /// yield null.
        /// </summary>
        public static async Task<System.Data.DataTable> GetEmployeeProfilePicture(string client, string strFileName, string idEmployee)
        {
            IMovimentsAppService _movimentsAppService = DependencyResolver.Resolve<IMovimentsAppService>();

            DataTable data = null;
            try
            {
                if (!strFileName.Equals("defaultMen.gif") && !strFileName.Equals("defaultWomen.gif"))
                {
                    DataTable dt = await _movimentsAppService.getPictureFromDatabase(client, StaticOidsTimetrack.staticToken, strFileName, idEmployee);
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            return await Task.FromResult(dt);
                        }
                    }
                    strFileName = "defaultMen.gif";
                }
                return await Task.FromResult(data);
            }
            catch (Exception)
            {
                return await Task.FromResult(data);
            }
        }
        /// <summary>
        /// Returns the server's count, or -1 on any exception. HideLoading runs in finally even
        /// when showLoading is false, so a loader the caller opened is closed too.
        /// </summary>
        public static async Task<int> GetAllMovimentNumberFromPeriodListEmployees(string client, string idEmployees, DateTime startDate, DateTime endDate, string idDevices, bool showLoading = true)
        {
            try
            {
                if (showLoading)
                    UserDialogs.Instance.ShowLoading(L.Localize("Loading"), MaskType.None);

                IAccessControlAppService _accessControlAppService = DependencyResolver.Resolve<IAccessControlAppService>();

                return await _accessControlAppService.GetAllMovimentNumberFromPeriodListEmployees(client, idEmployees, startDate, endDate, idDevices);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return -1;
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Reports true only with internet access and an HTTP 200 from the fixed endpoint. Flurl
        /// throws on non-success status codes by default, and the catch maps that to false.
        /// </summary>
        public static async Task<bool> CheckIfApiIsWorking()
        {
            try
            {
                var current = Xamarin.Essentials.Connectivity.NetworkAccess;
                if (current == NetworkAccess.Internet)
                {
                    string GetExternalAuthenticationProviders = "api/TokenAuth/GetExternalAuthenticationProviders";
                    // Uses the private parameterless overload against ApiUrlConfig.BaseUrl and
                    // disposes the client when the block ends.
                    using (var client = CreateApiClient())
                    {
                        var response = await client.Request(GetExternalAuthenticationProviders).GetAsync();
                        if (response != null)
                        {
                            if (response.StatusCode.Equals(200))
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Returns null for no internet, a non-success status, an empty deserialization or any
        /// exception. Null JSON values are ignored, so the matching properties keep their defaults.
        /// </summary>
        public static async Task<UpdateVersion> GetAppVersion()
        {
            try
            {
                var current = Xamarin.Essentials.Connectivity.NetworkAccess;
                if (current == NetworkAccess.Internet)
                {
                    using (HttpClient httpClient = CreateHttpClient())
                    {
                        try
                        {
                            var settings = new JsonSerializerSettings()
                            {
                                ContractResolver = new NullToEmptyStringResolver()
                            };
                            HttpResponseMessage response = await httpClient.GetAsync("api/TokenAuth/GetTimeTrackMobileAppVersion");
                            if (response.IsSuccessStatusCode)
                            {
                                var readTask = await response.Content.ReadAsStringAsync();
                                var result = JsonConvert.DeserializeObject<UpdateVersion>(readTask, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                                if (result != null)
                                {
                                    return result;
                                }
                                return null;
                            }
                            return null;
                        }
                        catch (FlurlHttpException)
                        {
                            return null;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Plain HttpClient on ApiUrlConfig.BaseUrl with no timeout set, so HttpClient's default of
        /// 100 seconds applies. The caller disposes it.
        /// </summary>
        private static HttpClient CreateHttpClient()
        {
            var handler = new HttpClientHandler();

            return new HttpClient(handler)
            {
                BaseAddress = new Uri(ApiUrlConfig.BaseUrl)
            };
        }
        private static IFlurlClient CreateApiClient()
        {
            var client = new FlurlClient(ApiUrlConfig.BaseUrl);
            client.Settings.Timeout = TimeSpan.FromSeconds(10);
            client
                .WithHeader("Accept", new MediaTypeWithQualityHeaderValue("application/json"))
                .WithHeader("User-Agent", "AbpApiClient");

            return client;
        }
        /// <summary>
        /// Replays the stored punch list. Pending means not Sended and with no ReasonNotAccepted.
        /// Each pending punch is posted in list order, and success is decided by whether the first
        /// value returned parses as a GUID. The whole list, sent items included, is written back. A
        /// summary of successes and failures is then shown.
        /// </summary>
        public static async Task SendStoredMovementsAsync()
        {
            IMovimentsAppService movimentsAppService = DependencyResolver.Resolve<IMovimentsAppService>();
            var dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
            var _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();

            var keyValuePairs = new Dictionary<Guid, string>();

            List<time.track.utils.Models.AddMovementMobileRequest> storedMoviments = dataStorageService.RetrieveMovimentList() ?? new List<time.track.utils.Models.AddMovementMobileRequest>();

            var successList = new List<string>();
            var failedList = new List<string>();

            // ToDictionary throws on duplicate employee ids, and that happens before any punch is
            // posted.
            var employeeNames = _accessTokenManager.ResultLogin.EmployeeList
            .ToDictionary(e => e.IdEmployees, e => e.Name);

            // With an empty list nothing is posted, storage is not rewritten and no message is
            // shown.
            if (storedMoviments.Count > 0)
            {
                try
                {
                foreach (var movement in storedMoviments)
                {
                    // Any punch posted below is marked Sended whether accepted or not, so a
                    // refused punch is never posted again. If a call throws, the marks made
                    // so far in this run are still written to storage.
                    if (!movement.Sended && string.IsNullOrEmpty(movement.ReasonNotAccepted))
                    {
                        var result = await movimentsAppService.AddMovimentFromMobile(movement);
                        foreach (var pair in result)
                            keyValuePairs[pair.Key] = pair.Value;

                        // On an empty result, FirstOrDefault gives a default pair whose Value is
                        // null, and that pair takes the failed branch.
                        var firstPair = result.FirstOrDefault();

                        // An employee missing from the login's list is shown as "ID " followed by
                        // its GUID.
                        var names = movement.IdEmployee
                            .Select(id => employeeNames.TryGetValue(id, out var name) ? name : $"ID {id}")
                            .ToList();

                        string joinedNames = string.Join(", ", names);

                        string typeName = GetMovementTypeLabel(movement.MovType, movement.Date);

                        // A value such as "3f2504e0-4f89-11d3-9a0c-0305e82c3301" counts as
                        // accepted. Any other text is passed to Localize and kept as the refusal
                        // reason shown to the user.
                        if (!string.IsNullOrWhiteSpace(firstPair.Value) && Guid.TryParse(firstPair.Value, out _))
                        {
                            movement.ReasonNotAccepted = "";
                            successList.Add($"✔\uFE0F {joinedNames} - {movement.Date:dd-MM-yyyy} ({typeName})");
                        }
                        else
                        {
                            movement.ReasonNotAccepted = LocalTranslationHelper.Localize(firstPair.Value);
                            failedList.Add($"❌ {joinedNames} - {movement.Date:dd-MM-yyyy} ({typeName}){Environment.NewLine}{movement.ReasonNotAccepted}");
                        }

                        movement.Sended = true;
                    }
                }
                }
                finally
                {
                // The list is written back as a whole, with each item's updated Sended and
                // ReasonNotAccepted. Items already sent in earlier runs are kept.
                dataStorageService.ClearMovimentList();
                await dataStorageService.StoreMovimentListAsync(storedMoviments);
                }


                string message = string.Empty;

                if (successList.Any())
                {
                    message += LocalTranslation.MovementAddedToEmployees + ":\n" + string.Join("\n", successList) + "\n\n";
                }

                if (failedList.Any())
                {
                    message += LocalTranslation.MovementNotAddedToEmployees + ":\n" + string.Join("\n", failedList);
                }

                if (message != string.Empty)
                {
                    // Not awaited. Title and message are both non-empty, so ShowUserMessageResult
                    // shows them as given, and the date and "Movimentos" do not affect the text.
                    ShowUserMessageResult(DateTime.Now, "Movimentos", true, true, LocalTranslationHelper.Localize("Information"), message ,true);
                }
            }
        }
        /// <summary>
        /// Groups types like ShowUserMessageResult does, but compares as GUIDs, so case and format
        /// of the constant strings do not matter. Entry types return the entrance label with the
        /// hour, and exit types return the exit label with the hour. Anything else returns the
        /// unknown label.
        /// </summary>
        private static string GetMovementTypeLabel(Guid pMovimentType, DateTime movimentDate)
        {
            if (pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeEntryWork) ||
                pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak) ||
                pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeTaskStart))
            {
                return $"{LocalTranslationHelper.Localize("EntranceMovements")} - {LocalTranslationHelper.Localize("EntryHour")}: {movimentDate:HH:mm}";
            }
            else if (pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeExitWork) ||
                     pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeExitForBreak) ||
                     pMovimentType == Guid.Parse(access.track.Models.Common.StaticOidsTimetrack.oidMovimentsTypeTaskStop))
            {
                return $"{LocalTranslationHelper.Localize("ExitMovements")} - {LocalTranslationHelper.Localize("ExitHour")}: {movimentDate:HH:mm}";
            }
            return LocalTranslationHelper.Localize("UnknownMovement");
        }

        /// <summary>
        /// Read, append and write of the whole list. RetrieveMovimentList is called twice when it
        /// returns non-null, and only the second result is used.
        /// </summary>
        public static async Task StoreMovimentAsync(time.track.utils.Models.AddMovementMobileRequest request)
        {
            var dataStorageService = DependencyResolver.Resolve<IDataStorageService>();

            List<time.track.utils.Models.AddMovementMobileRequest> storedMoviments = dataStorageService.RetrieveMovimentList() != null ? dataStorageService.RetrieveMovimentList() : new List<time.track.utils.Models.AddMovementMobileRequest>();
            storedMoviments.Add(request);
            await dataStorageService.StoreMovimentListAsync(storedMoviments);
        }
        /// <summary>
        /// The server returns the movement type id on success. A GUID result shows the matching
        /// message and stores a local record. Any other result shows and stores nothing. Exceptions
        /// from the call reach the caller.
        /// </summary>
        public static async Task AddAutomaticMovement(string idEmployee, string idUser, string latitude, string longitude, string client)
        {
            DateTime dateAdd = DateTime.Now;

            IMovimentsAppService movimentsAppService = DependencyResolver.Resolve<IMovimentsAppService>();

            var result = await movimentsAppService.addAutomaticMovimentFromTimeTrackMobile(dateAdd, idEmployee, idUser, latitude, longitude, client);

            bool isValid = Guid.TryParse(result, out Guid _);
            if (isValid)
            {
                // Not awaited. pMovimentType is compared as a string, so result must equal a
                // constant's exact text to produce entry or exit wording.
                ShowUserMessageResult(dateAdd, result, false, true, "", "", true);
                time.track.utils.Models.AddMovementMobileRequest request = new time.track.utils.Models.AddMovementMobileRequest()
                {
                    Date = DateTime.Now,
                    IdEmployee = new List<Guid>() { Guid.Parse(idEmployee) },
                    MovType = Guid.Parse(result),
                    IdUser = Guid.Parse(idUser),
                    Justification = "AUTO",
                    WorkCode = "0",
                    Latitude = latitude,
                    Longitude = longitude,
                    Client = client,
                    Sended = true
                };
                // Stored with Sended set, so SendStoredMovementsAsync skips it and it remains only
                // as a local record.
                await StoreMovimentAsync(request);
            }
          
        }
        /// <summary>
        /// Unlike GetCurrentLocationAsync, this returns null rather than a zero position. It does
        /// so on timeout, on error, or when either coordinate is exactly 0.0. That last case is
        /// thrown only so that it reaches the same catch.
        /// </summary>
        public static async Task<Location> GetLocationWithTimeoutAsync(TimeSpan timeout)
        {
            try
            {
                var cts = new System.Threading.CancellationTokenSource(timeout);
                var location = await Xamarin.Essentials.Geolocation.GetLocationAsync(
                    new GeolocationRequest(GeolocationAccuracy.Medium), cts.Token);

                if (location is null || location.Latitude == 0.0 || location.Longitude == 0.0)
                {
                    throw new Exception(LocalTranslation.ErrorToGetLocation);
                }
                return location;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Erro ao obter localização com timeout: {ex.Message}");
                return null;
            }
        }
    }
}
