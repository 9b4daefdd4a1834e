/*
 * Declares the absence-handling service contract: reason lookups, absence queries, create, update,
 * approve and delete operations, and fetching justification files. Every method takes a client
 * string. It comes last except in the two list-based methods, which take it first. Queries return
 * untyped DataTable results with no compile-time column layout. Writes return an int or a string,
 * and one download returns a FileDto.
 */
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using access.track.Models.Employees;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using access.track.Models.Common;
using access.track.Dalbevia.Dtos;
using System.Data;
using access.track.Dto;

namespace access.track.Dalbevia
{
    /// <summary>
    /// Deriving from ABP's IApplicationService marks this contract as an application service, which
    /// ABP registers for dependency injection by convention.
    /// </summary>
    public interface IAbsencesAppService : IApplicationService
    {
        #region Absences
        Task<DataTable> GetAllReasons(string client);
        Task<DataTable> GetUsersReasons(string client, string idUsers);


        Task<DataTable> GetAllAbsencesWDetailsDates(DateTime startDate, DateTime endDate, string idUsers, int TopResults, string client);

        Task<DataTable> GetEmployeeDescendants(string idEmployee, string client);

        Task<DataTable> GetApprovalsById(string idGeneral, string client);

        Task<int> DelEmployeeAbsences(string idEmployee, string idAbsences, string client);

        Task<DataTable> GetAbsence(string idAbsence, string client);

        Task<DataTable> GetEmployeeDatePeriodAbsences(string idEmployee, DateTime startDate, DateTime endDate, string client);

        Task<int> UpdateAbsences(string idAbsence, DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, string idEmployee, string absenceJustificationPath, bool approvedBySuperior, string client);
        Task<int> UpdateAbsencesApprovedAdmin(string idAbsence, bool approvedBySuperior, string observations, string idReasons, string client);
        /// <summary>
        /// Returns a string rather than a count. automaticApproval, adminApproval and onlyIsData
        /// are adjacent bools, so a swapped pair still compiles, and positional callers must keep
        /// this order.
        /// </summary>
        Task<string> AddNewAbsences(string idAbsence, string idEmployeeMakesRequest, string idEmployee, DateTime startDate, DateTime endDate, string reason, int numberDays, string obs, string justify, bool automaticApproval, bool adminApproval, bool onlyIsData, string tempPath, string client);
        Task<DataTable> GetMailBox(string idEmployees, bool all, int numberOfRegisters, string client);

        Task<DataTable> GetJustificationNameFromDatabase(string idAbcense, string client);

        Task<int> DeleteJustificationFromDatabase(string idAbsencesJustification, string client);

        /// <summary>
        /// Takes the same id as GetJustificationFileFromDatabaseById below, but returns the raw
        /// DataTable where that method returns a FileDto.
        /// </summary>
        Task<DataTable> GetJustificationFromDatabaseById(string idAbsencesJustification, string client);

        Task<FileDto> GetJustificationFileFromDatabaseById(string idAbsencesJustification, string client);
        /// <summary>
        /// ASP.NET Core binds at most one parameter from the request body, so only absencesList is
        /// marked [FromBody]. client and idEmployeeMakesRequest are bound from elsewhere in the
        /// request.
        /// </summary>
        Task<string> AddOrUpdateApprovals(string client, [FromBody] List<AbsencesModel> absencesList, string idEmployeeMakesRequest);
        Task<int> DelAbsences(string client, [FromBody] List<AbsencesModel> absencesList, string idEmployeeMakesRequest);
        #endregion

    }
}
