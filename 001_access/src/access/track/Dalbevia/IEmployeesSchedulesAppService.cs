/*
 * Declares weekly and monthly schedule queries and the vacation add, unselect, approve and status
 * operations for one employee.
 */
using Abp.Application.Services;
using access.track.Dalbevia.Dtos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface IEmployeesSchedulesAppService : IApplicationService
    {
        #region Employees Schedules Methods

        Task<DataTable> GetEmployeeWeeklySchedule(string idEmployee, int year, int month, int WeekInterval, string client);

        Task<DataTable> GetEmployeeMonthlySchedule(string idEmployee, int year, int month, string client);

        //Vacations
        Task<string> AddEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, bool vacationsHalfDay, string client, int number = -1, bool returnErrorCodes = false, DateTime startDate = new DateTime(), DateTime endDate = new DateTime(), bool approved = false , string rhNumber = "");

        /// <summary>
        /// Shares AddEmployeeVacations' optional number, returnErrorCodes, startDate and endDate,
        /// but has no approved or rhNumber. The dates default to new DateTime() because default
        /// values must be compile-time constants and DateTime.MinValue is not, so an omitted date
        /// arrives as default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        Task<string> UnselectEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, string client, int number = -1, bool returnErrorCodes = false, DateTime startDate = new DateTime(), DateTime endDate = new DateTime());

        Task<string> ApproveEmployeeVacations(string idEmployee, string idUser, List<DateTime> vacationDays, bool vacationsHalfDay, string client);

        /// <summary>
        /// Returns a typed VacationEmployeeStatusDto, while GetEmployeeAllYearVacationList takes
        /// the same idEmpVacSel, year and client and returns rows.
        /// </summary>
        Task<VacationEmployeeStatusDto> GetEmployeeVacationStatus(string idEmpVacSel, int year, string client);

        Task<DataTable> GetEmployeeAllYearVacationList(string idEmpVacSel, int year, string client);

        #endregion
    }
}
