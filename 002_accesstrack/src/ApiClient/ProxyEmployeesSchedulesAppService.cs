/*
 * Calls the server's EmployeesSchedules service for weekly and monthly schedules and vacation
 * handling. The three vacation writes post the list of vacation days as the body and every other
 * argument as queryParameters; the reads send all arguments as queryParameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using access.track.Dalbevia;
using access.track.Dalbevia.Dtos;

namespace access.track.ApiClient
{
    public class ProxyEmployeesSchedulesAppService : ProxyAppServiceBase, IEmployeesSchedulesAppService
    {
        /// <summary>
        /// WeekInterval keeps its capital W in the query, since the anonymous member copies the
        /// parameter name.
        /// </summary>
        public Task<DataTable> GetEmployeeWeeklySchedule(string idEmployee, int year, int month, int WeekInterval, string client) => GetAsync<DataTable>(nameof(GetEmployeeWeeklySchedule), new { idEmployee, year, month, WeekInterval, client });
        public Task<DataTable> GetEmployeeMonthlySchedule(string idEmployee, int year, int month, string client) => GetAsync<DataTable>(nameof(GetEmployeeMonthlySchedule), new { idEmployee, year, month, client });
        /// <summary>
        /// vacationDays is left out of the anonymous object because it is already the body: eleven
        /// parameters, ten in the query.
        /// </summary>
        public Task<string> AddEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, bool vacationsHalfDay, string client, int number, bool returnErrorCodes, DateTime startDate, DateTime endDate, bool approved, string rhNumber) => PostAsync<string>(nameof(AddEmployeeVacations), vacationDays, new { idEmployee, idUser, vacationsHalfDay, client, number, returnErrorCodes, startDate, endDate, approved, rhNumber });
        /// <summary>
        /// Same shape as AddEmployeeVacations but without vacationsHalfDay, approved and rhNumber.
        /// </summary>
        public Task<string> UnselectEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, string client, int number, bool returnErrorCodes, DateTime startDate, DateTime endDate) => PostAsync<string>(nameof(UnselectEmployeeVacations), vacationDays, new { idEmployee, idUser, client, number, returnErrorCodes, startDate, endDate });
        public Task<string> ApproveEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, bool vacationsHalfDay, string client) => PostAsync<string>(nameof(ApproveEmployeeVacations), vacationDays, new { idEmployee, idUser, vacationsHalfDay, client });
        /// <summary>
        /// The response is deserialized into VacationEmployeeStatusDto rather than a DataTable.
        /// </summary>
        public Task<VacationEmployeeStatusDto> GetEmployeeVacationStatus(string idEmpVacSel, int year, string client) => GetAsync<VacationEmployeeStatusDto>(nameof(GetEmployeeVacationStatus), new { idEmpVacSel, year, client });
        public Task<DataTable> GetEmployeeAllYearVacationList(string idEmpVacSel, int year, string client) => GetAsync<DataTable>(nameof(GetEmployeeAllYearVacationList), new { idEmpVacSel, year, client });
    }
}
