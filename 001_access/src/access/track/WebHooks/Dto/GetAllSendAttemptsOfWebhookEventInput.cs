namespace access.track.WebHooks.Dto
{
    /// <summary>
    /// Contract shape named by the app-service interfaces; no member is read by the app.
    /// </summary>
    public class GetAllSendAttemptsOfWebhookEventInput
    {
    }
}
