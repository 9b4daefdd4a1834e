/*
 * Declares two people-count queries over a device string and a date window: one returns rows, the
 * other returns an int picked by an int type argument, and neither takes a client string.
 */
using Abp.Application.Services;
using System;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface IAccessZonesAppService : IApplicationService
    {
        #region AccessZones
        Task<DataTable> GetCountPeople(string idDevices, DateTime startDate, DateTime endDate, string idZones);
        Task<int> GetChartCountPeople(string idDevices, DateTime startDate, DateTime endDate, int type);
        #endregion
    }
}
