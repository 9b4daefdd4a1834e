using System.Collections.Generic;
using access.track.Authorization.Users.Dto;

namespace access.track.Models.Users
{
    /// <summary>
    /// A user being edited: its data, the roles and the organization units, each marked assigned or not.
    /// </summary>
    public class UserEditOrCreateModel
    {
        public UserEditDto User { get; set; }

        public IEnumerable<UserRoleModel> Roles { get; set; }

        public IEnumerable<OrganizationUnitModel> OrganizationUnits { get; set; }
    }

    public class UserRoleModel
    {
        public string RoleName { get; set; }

        public bool IsAssigned { get; set; }
    }
}
