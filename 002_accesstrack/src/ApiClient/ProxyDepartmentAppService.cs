/*
 * Reads departments through api/services/app/Department/getAllDepartments; the lower-case nameof
 * text is the path segment sent.
 */
using System.Data;
using System.Threading.Tasks;
using access.track.Dalbevia;

namespace access.track.ApiClient
{
    public class ProxyDepartmentAppService : ProxyAppServiceBase, IDepartmentAppService
    {
        public Task<DataTable> getAllDepartments(string idUser, string client) => GetAsync<DataTable>(nameof(getAllDepartments), new { idUser, client });
    }
}
