using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services;
using time.track.logic.Dtos;

namespace access.track.Dalbevia
{
    /// <summary>
    /// Schedule-change requests: the schedules to choose from, an employee's schedule on a day, and the requests.
    /// </summary>
    public interface IScheduleChangeAppService : IApplicationService
    {
        Task<List<ScheduleDto>> GetAllSchedule(string client);

        Task<EmployeeCalendar> GetScheduleByEmployeeAndDate(string client, Guid idEmployee, DateTime date);

        /// <summary>
        /// The requests of one employee, or with Guid.Empty of every employee the user may see; latest first.
        /// </summary>
        Task<List<ScheduleChangeDto>> GetScheduleChangeByEmployee(string client, Guid idUser, Guid idEmployee);

        Task<bool> AddScheduleChange(string client, ScheduleChangeDto scheduleChange);

        /// <summary>
        /// Stores the request whether or not the server knows it yet.
        /// </summary>
        Task<bool> UpdateScheduleChange(string client, ScheduleChangeDto scheduleChange);
    }
}
