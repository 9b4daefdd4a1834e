/*
 * Declares a single query that returns all departments as a DataTable for an idUser and client.
 */
using Abp.Application.Services;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface IDepartmentAppService : IApplicationService
    {
        #region Department

        Task<DataTable> getAllDepartments(string idUser, string client);

        #endregion
    }
}
