/*
 * A listed user, holding only Name and Surname.
 */
namespace access.track.Authorization.Users.Dto
{
    public class UserListDto
    {
        public string Name { get; set; }

        public string Surname { get; set; }
    }
}
