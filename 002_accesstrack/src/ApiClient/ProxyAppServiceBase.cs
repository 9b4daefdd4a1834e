/*
 * Turns a proxy's method name into a server call: GetEndpoint builds the URL from the class name,
 * and GetAsync and PostAsync pass it with the arguments to one AbpApiClient, resolved from
 * IocManager on first use.
 */
using System;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Dependency;
using Castle.DynamicProxy;

namespace access.track.ApiClient
{
    /// <summary>
    /// Base of the client proxies of the server's application services. A class named Proxy{Service}AppService calls
    /// api/services/app/{Service}/{Method}.
    /// </summary>
    public abstract class ProxyAppServiceBase : IApplicationService
    {
        private const string ApiBaseUrl = "api/services/app/";

        private readonly Lazy<AbpApiClient> _apiClient = new Lazy<AbpApiClient>(() => IocManager.Instance.Resolve<AbpApiClient>());

        protected AbpApiClient ApiClient => _apiClient.Value;

        protected string GetEndpoint(string methodName)
        {
            // GetUnproxiedType gives the declared class even when the container wrapped it, so the
            // slicing below works on that name.
            var typeName = ProxyUtil.GetUnproxiedType(this).Name;
            // For ProxyTaskManagementAppService, 29 characters, it takes 29 - 5 - 10 = 14 from
            // index 5: TaskManagement. Class names must start with Proxy and end with AppService;
            // one shorter than 15 characters throws ArgumentOutOfRangeException.
            var serviceName = typeName.Substring("Proxy".Length, typeName.Length - "Proxy".Length - "AppService".Length);
            return ApiBaseUrl + serviceName + "/" + methodName;
        }

        protected Task<T> GetAsync<T>(string methodName, object queryParameters = null) =>
            ApiClient.GetAsync<T>(GetEndpoint(methodName), queryParameters);

        protected Task<T> PostAsync<T>(string methodName, object body, object queryParameters = null) =>
            ApiClient.PostAsync<T>(GetEndpoint(methodName), body, queryParameters);

        protected Task PostAsync(string methodName, object body, object queryParameters = null) =>
            ApiClient.PostAsync<object>(GetEndpoint(methodName), body, queryParameters);
    }
}
