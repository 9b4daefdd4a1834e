/*
 * View model that takes a user application service and a permission service through its
 * constructor and keeps them in read-only fields.
 */
using access.track.Authorization.Users;
using access.track.ViewModels.Base;

namespace access.track.ViewModels
{
    public class AboutViewModel : XamarinViewModel
    {
        private readonly IUserAppService _userAppService;
        private readonly Services.Permission.IPermissionService _permissionService;

        /// <summary>
        /// Arguments are stored as given, without null checks.
        /// </summary>
        public AboutViewModel(IUserAppService userAppService, Services.Permission.IPermissionService permissionService)
        {
            _userAppService = userAppService;
            _permissionService = permissionService;
        }
    }
}
