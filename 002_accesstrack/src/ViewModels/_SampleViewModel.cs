/*
 * A view model that holds an injected users service and an observable list of users, and exposes
 * page-appearing and refresh commands whose handlers both route through FetchDataAsync.
 */
using System.Threading.Tasks;
using access.track.Dalbevia;
using MvvmHelpers;
using access.track.ViewModels.Base;
using access.track.Models.Users;
using access.track.Commands;

namespace access.track.ViewModels
{
    public class _SampleViewModel : XamarinViewModel
    {
        #region Property
        private readonly IUsersAppService _personAppService;
        #endregion

        #region Command

        /// <summary>
        /// Both commands are expression-bodied, so each read of the property calls
        /// HttpRequestCommand.Create again and returns a new command instance.
        /// </summary>
        public System.Windows.Input.ICommand PageAppearingCommand =>
            HttpRequestCommand.Create(PageAppearingAsync);
        public System.Windows.Input.ICommand RefreshCommand =>
            HttpRequestCommand.Create(PageRefreshingAsync);
        #endregion

        #region Entity
        private ObservableRangeCollection<UsersMobile> _persons = new ObservableRangeCollection<UsersMobile>();
        #endregion


        #region Constructor
        public _SampleViewModel(IUsersAppService personAppService)
        {
            _personAppService = personAppService;
        }
        #endregion


        #region Propert Method

        public ObservableRangeCollection<UsersMobile> Persons
        {
            get => _persons;
            // Replacing the whole collection raises a property change so bindings switch to the
            // new instance, while changes made inside the existing collection rely on its own
            // collection notifications.
            set
            {
                _persons = value;
                RaisePropertyChanged(() => Persons);
            }
        }
        #endregion

        #region Method

        public async Task PageAppearingAsync()
        {
            await FetchDataAsync();
        }
        public async Task PageRefreshingAsync()
        {
            await FetchDataAsync();
        }
        /// <summary>
        /// Both page handlers call this without an argument, so filterText is null for them.
        /// </summary>
        public async Task FetchDataAsync(string filterText = null)
        {
        }
        #endregion

    }
}
