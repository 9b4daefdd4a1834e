/*
 * Declares time zone schedule lookups for groups, employees, visitors and devices, two bool checks
 * on a time zone, and one save operation.
 */
using Abp.Application.Services;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface ITimeZonesSchedulesAppService : IApplicationService
    {
        #region TimeZone Schedules

        Task<DataTable> GetTimeZoneSchedule(string client);

        Task<DataTable> GetTimeZoneGroups( string client);

        Task<DataTable> GetTimeZoneEmployees(string client, string idUser);

        Task<DataTable> GetTimeZoneVisitors( string client);

        Task<DataTable> GetTimeZoneDevices(string client, string idUser);

        Task<bool> GetLoadAccessTimeZone(string idTimeZone, string client);

        Task<bool> GetIsEmptyTimeZone(string idTimeZone, string client);

        /// <summary>
        /// The selection DTO is the single [FromBody] parameter, bound from the request body. The
        /// other arguments, including the sync and checkEditWithoutEndDate flags, are bound from
        /// elsewhere in the request.
        /// </summary>
        Task<string> SaveEmpGroupsWeekSchedules([FromBody] access.track.Dalbevia.AccessModels.dtoSelectedTimezoneEmpVisGroupDevices dtoSelectedTimezoneEmpVisGroupDevices, string idTimeZone, DateTime startDate, DateTime endDate, bool sync, bool checkEditWithoutEndDate, string idUser, string client);
        #endregion
    }
}
