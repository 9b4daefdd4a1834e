/*
 * Each public call builds a Flurl request through CreateRequest and hands the pending response to
 * ReceiveAsync. CreateRequest adds the bearer token and culture, read anew from the token manager
 * on every call, so a login or culture change takes effect on the next request. ReceiveAsync
 * unwraps the AjaxResponse envelope, so a caller gets either T or an exception. Being a singleton
 * dependency, one instance serves the whole app and holds no per-request state.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Abp;
using Abp.Dependency;
using Abp.UI;
using Abp.Web.Models;
using Flurl;
using Flurl.Http;
using Flurl.Http.Content;
using Newtonsoft.Json;

namespace access.track.ApiClient
{
    /// <summary>
    /// HTTP client of the server's ABP endpoints: requests go to ApiUrlConfig.BaseUrl with the login's bearer token
    /// and the chosen culture; answers come in ABP's AjaxResponse envelope, whose result is returned and whose error
    /// is thrown as a UserFriendlyException.
    /// </summary>
    public class AbpApiClient : ISingletonDependency
    {
        /// <summary>
        /// The only state: the login result and culture are read from this manager on each request.
        /// </summary>
        private readonly IAccessTokenManager _accessTokenManager;

        public AbpApiClient(IAccessTokenManager accessTokenManager)
        {
            _accessTokenManager = accessTokenManager;
        }

        public Task<T> GetAsync<T>(string endpoint, object queryParameters = null) =>
            ReceiveAsync<T>(CreateRequest(endpoint, queryParameters).GetAsync());

        public Task<T> PostAsync<T>(string endpoint, object body, object queryParameters = null) =>
            ReceiveAsync<T>(CreateRequest(endpoint, queryParameters).PostJsonAsync(body));

        /// <summary>
        /// The callback fills the multipart body, for example with file parts, before it is sent.
        /// </summary>
        public Task<T> PostMultipartAsync<T>(string endpoint, Action<CapturedMultipartContent> buildContent, object queryParameters = null) =>
            ReceiveAsync<T>(CreateRequest(endpoint, queryParameters).PostMultipartAsync(buildContent));

        private IFlurlRequest CreateRequest(string endpoint, object queryParameters)
        {
            // AllowAnyHttpStatus stops Flurl from throwing on non-2xx answers, so an error body
            // still reaches ReceiveAsync and its message can be surfaced.
            var request = Url.Combine(ApiUrlConfig.BaseUrl, endpoint)
                .AllowAnyHttpStatus()
                .WithHeader("User-Agent", nameof(AbpApiClient));

            // Before login, or after a login without a token, the request goes out without an
            // Authorization header.
            var accessToken = _accessTokenManager.ResultLogin?.UserDto?.AccessToken;
            if (!string.IsNullOrEmpty(accessToken))
            {
                request.WithOAuthBearerToken(accessToken);
            }

            // A null culture leaves Accept-Language out, and the server then picks its own.
            if (_accessTokenManager.CurrentCulture != null)
            {
                request.WithHeader("Accept-Language", _accessTokenManager.CurrentCulture.Name);
            }

            // Every public property of the query object becomes a parameter named exactly as the
            // property; a null object adds none.
            foreach (var property in queryParameters?.GetType().GetProperties() ?? Array.Empty<System.Reflection.PropertyInfo>())
            {
                // ToQueryValue formats values first; for example, true goes as "true", not "True",
                // and a list of 1 and 2 repeats the key once per item.
                request.SetQueryParam(property.Name, ToQueryValue(property.GetValue(queryParameters)));
            }

            return request;
        }

        /// <summary>
        /// Dates go as local ISO-8601 without offset, booleans in lower case, lists as repeated keys.
        /// </summary>
        private static object ToQueryValue(object value) => value switch
        {
            DateTime date => date.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
            bool flag => flag ? "true" : "false",
            string text => text,
            IEnumerable items => items.Cast<object>().Select(ToQueryValue).ToList(),
            _ => value
        };

        private static async Task<T> ReceiveAsync<T>(Task<IFlurlResponse> sending)
        {
            using (var response = await sending)
            {
                // The body is read as text whatever the status code, then parsed with T as the
                // envelope's result type.
                var ajaxResponse = JsonConvert.DeserializeObject<AjaxResponse<T>>(await response.GetStringAsync());
                // A body that deserializes to null, such as an empty one, has no envelope to read.
                if (ajaxResponse == null)
                {
                    throw new AbpException($"The server answered {response.StatusCode} without a result.");
                }

                if (!ajaxResponse.Success)
                {
                    // When the error carries no message, the HTTP status stands in, so the
                    // exception message is never null.
                    throw new UserFriendlyException(ajaxResponse.Error?.Message ?? $"The server answered {response.StatusCode}.", ajaxResponse.Error?.Details);
                }

                // On success the envelope is dropped and only its result is returned, which may be
                // null.
                return ajaxResponse.Result;
            }
        }
    }
}
