using System;
using System.Threading.Tasks;
using Abp.Dependency;
using access.track.ApiClient;
using Flurl.Http.Content;

namespace access.track.Common
{
    /// <summary>
    /// Client of the server's FileUpload controller: one multipart request per file (see UploadFileInput).
    /// </summary>
    public class ProxyFileUploadControllerService : ITransientDependency
    {
        private readonly AbpApiClient _apiClient;

        public ProxyFileUploadControllerService(AbpApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public Task UploadFile(Action<CapturedMultipartContent> buildContent) => _apiClient.PostMultipartAsync<object>("FileUpload/UploadFile", buildContent);
    }
}
