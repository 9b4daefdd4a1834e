/*
 * Login request fields; AppName defaults to "access" when the caller leaves it unset.
 */
namespace track.Models
{
    public class AuthenticateRequest
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Client { get; set; }

        public string AppName { get; set; } = "access";
    }
}
