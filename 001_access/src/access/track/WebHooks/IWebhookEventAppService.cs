/*
 * Fetches a single ABP WebhookEvent by its string id.
 */
using Abp.Webhooks;
using System.Threading.Tasks;

namespace access.track.WebHooks
{
    public interface IWebhookEventAppService
    {
        Task<WebhookEvent> Get(string id);
    }
}
