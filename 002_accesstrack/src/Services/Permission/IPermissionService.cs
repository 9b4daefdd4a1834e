/*
 * Answers whether the permission named by a string key is granted.
 */
namespace access.track.Services.Permission
{
    public interface IPermissionService
    {
        bool HasPermission(string key);
    }
}
