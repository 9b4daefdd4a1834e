using access.track.Models.NavigationMenu;
using MvvmHelpers;
using System.Collections.Generic;

namespace access.track.Services.Navigation
{
    /// <summary>
    /// Builds the navigation menu from the permissions granted to the user.
    /// </summary>
    public interface IMenuProvider
    {
        /// <summary>
        /// Generates a list of Navigation Menu Items available for the currently logged user.
        /// </summary>
        ObservableRangeCollection<NavigationMenuItem> GetAuthorizedMenuItems(Dictionary<string, string> grantedPermissions);
    }
}
