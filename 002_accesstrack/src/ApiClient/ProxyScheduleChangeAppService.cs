/*
 * Calls the server's ScheduleChange service: reads send client, Guid ids and a date as
 * queryParameters, while AddScheduleChange and UpdateScheduleChange post the ScheduleChangeDto as
 * the body with client in the query.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using access.track.Dalbevia;
using time.track.logic.Dtos;

namespace access.track.ApiClient
{
    public class ProxyScheduleChangeAppService : ProxyAppServiceBase, IScheduleChangeAppService
    {
        public Task<List<ScheduleDto>> GetAllSchedule(string client) => GetAsync<List<ScheduleDto>>(nameof(GetAllSchedule), new { client });
        /// <summary>
        /// Guid and DateTime arguments are handed to ApiClient as values; no text formatting is
        /// done here.
        /// </summary>
        public Task<EmployeeCalendar> GetScheduleByEmployeeAndDate(string client, Guid idEmployee, DateTime date) => GetAsync<EmployeeCalendar>(nameof(GetScheduleByEmployeeAndDate), new { client, idEmployee, date });
        public Task<List<ScheduleChangeDto>> GetScheduleChangeByEmployee(string client, Guid idUser, Guid idEmployee) => GetAsync<List<ScheduleChangeDto>>(nameof(GetScheduleChangeByEmployee), new { client, idUser, idEmployee });
        public Task<bool> AddScheduleChange(string client, ScheduleChangeDto scheduleChange) => PostAsync<bool>(nameof(AddScheduleChange), scheduleChange, new { client });
        public Task<bool> UpdateScheduleChange(string client, ScheduleChangeDto scheduleChange) => PostAsync<bool>(nameof(UpdateScheduleChange), scheduleChange, new { client });
    }
}
