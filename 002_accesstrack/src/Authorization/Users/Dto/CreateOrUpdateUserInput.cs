/*
 * Body of CreateOrUpdateUser: the user, assigned role names, organization unit ids, and
 * random-password and activation-email flags.
 */
using System.Collections.Generic;

namespace access.track.Authorization.Users.Dto
{
    public class CreateOrUpdateUserInput
    {
        public UserEditDto User { get; set; }

        public string[] AssignedRoleNames { get; set; }

        public List<long> OrganizationUnits { get; set; }

        public bool SetRandomPassword { get; set; }

        public bool SendActivationEmail { get; set; }
    }
}
