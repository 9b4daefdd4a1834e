namespace access.track.ApiClient
{
    /// <summary>
    /// The tenant kept by IDataStorageService; the app keeps its tenant ("client") in the login request instead, so
    /// nothing is read from it.
    /// </summary>
    public class TenantInformation
    {
    }
}
