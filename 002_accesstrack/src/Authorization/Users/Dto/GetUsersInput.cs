namespace access.track.Authorization.Users.Dto
{
    /// <summary>
    /// Filter of a user listing, which the pages keep.
    /// </summary>
    public class GetUsersInput
    {
    }
}
