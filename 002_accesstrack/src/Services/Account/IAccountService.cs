/*
 * Contract for signing a user in and out, with the authenticate request it holds.
 */
using System.Threading.Tasks;
using track.Models;

namespace access.track.Services.Account
{
    public interface IAccountService
    {
        AuthenticateRequest AuthenticateReq { get; set; }

        Task LoginUserAsync();

        Task LogoutAsync();
    }
}
