namespace access.track.Authorization.Users.Dto
{
    /// <summary>
    /// Filter of a user listing; the pages keep one, and no field of it is set yet.
    /// </summary>
    public class GetUsersInput
    {
    }
}
