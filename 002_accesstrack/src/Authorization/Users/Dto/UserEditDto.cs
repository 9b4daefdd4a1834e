namespace access.track.Authorization.Users.Dto
{
    /// <summary>
    /// The user part of CreateOrUpdateUserInput; the app sets no field of it.
    /// </summary>
    public class UserEditDto
    {
    }
}
