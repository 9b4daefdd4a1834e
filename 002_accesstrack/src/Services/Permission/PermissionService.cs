/*
 * Decides whether a permission key is granted by looking it up in the granted-permissions map of
 * the application context's configuration.
 */
using access.track.ApiClient;
using Abp.Dependency;

namespace access.track.Services.Permission
{
    /// <summary>
    /// Permissions as the server's user configuration grants them.
    /// </summary>
    public class PermissionService : IPermissionService, ISingletonDependency
    {
        private readonly IApplicationContext _applicationContext;

        public PermissionService(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public bool HasPermission(string key)
        {
            var grantedPermissions = _applicationContext.Configuration?.Auth?.GrantedPermissions;
            // A key counts as granted only when it is present with the exact text "true". A
            // missing configuration, auth section or key, or any other text such as "True", gives
            // false.
            return grantedPermissions != null
                && grantedPermissions.TryGetValue(key, out var granted)
                && granted == "true";
        }
    }
}
