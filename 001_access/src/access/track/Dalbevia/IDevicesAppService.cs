/*
 * Declares device queries, a push of employee or visitor credentials to devices, and schedule
 * assignment, and each method takes a client string as its last argument.
 */
using Abp.Application.Services;
using System;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface IDevicesAppService : IApplicationService
    {
        #region Devices
        Task<DataTable> GetDevices(string idUser, string client);

        Task<DataTable> GetDeviceTaskState(string idCommandsDevices, string idDevice, DateTime startDate, DateTime endDate, string client);

        /// <summary>
        /// The six has flags and the seven send flags are adjacent bools, so a swapped pair still
        /// compiles, and named arguments keep call sites checkable. The deleted flag sits just
        /// before client.
        /// </summary>
        Task<int> SendEmployeesOrVisitorsToDevices
            (string idDevices,
             string idUser,
             int number,
             bool hasPassword,
             bool hasCard,
             bool hasFingers,
             bool hasFaces,
             bool hasPalm,
             bool hasAccess,
             int privilege,
             int doorInbio,
             bool sendPassword,
             bool sendCard,
             bool sendFingerPrint,
             bool sendFace,
             bool sendPalm,
             bool sendVisibleLight,
             bool sendBioPhoto,
             bool deleted,
             string client);

        Task<string> AssignSchedulesToEmployeesVisitorsOrGroups(SchedulesToEmployeesVisitorsOrGroups schedulesToEmployees, string client);
        #endregion
    }
}
