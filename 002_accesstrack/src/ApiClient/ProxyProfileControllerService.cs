using Abp.Dependency;

namespace access.track.ApiClient
{
    /// <summary>
    /// Client of the server's Profile controller, which the main page holds.
    /// </summary>
    public class ProxyProfileControllerService : ITransientDependency
    {
    }
}
