/*
 * Queries webhook send attempts: a paged listing across attempts, and an unpaged list for one
 * webhook event. It extends no ABP service interface.
 */
using Abp.Application.Services.Dto;
using access.track.WebHooks.Dto;
using System.Threading.Tasks;

namespace access.track.WebHooks
{
    public interface IWebhookAttemptAppService
    {
        Task<PagedResultDto<GetAllSendAttemptsOutput>> GetAllSendAttempts(GetAllSendAttemptsInput input);

        Task<ListResultDto<GetAllSendAttemptsOfWebhookEventOutput>> GetAllSendAttemptsOfWebhookEvent(GetAllSendAttemptsOfWebhookEventInput input);
    }
}
