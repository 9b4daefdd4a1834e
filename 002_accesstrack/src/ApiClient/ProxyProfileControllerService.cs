using Abp.Dependency;

namespace access.track.ApiClient
{
    /// <summary>
    /// Client of the server's Profile controller; the main page holds it, and no call is made through it yet.
    /// </summary>
    public class ProxyProfileControllerService : ITransientDependency
    {
    }
}
