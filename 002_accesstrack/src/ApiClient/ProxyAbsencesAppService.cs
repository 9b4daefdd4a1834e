/*
 * Forwards each absence operation to the server's Absences service. Every method is one expression
 * that names its endpoint with nameof and passes its arguments as an anonymous object, reading
 * through GetAsync and changing through PostAsync. Renaming a method or a parameter therefore
 * changes the URL or the field name sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using access.track.Dalbevia;
using access.track.Dto;
using access.track.Models.Common;

namespace access.track.ApiClient
{
    public class ProxyAbsencesAppService : ProxyAppServiceBase, IAbsencesAppService
    {
        /// <summary>
        /// On a GET the anonymous object goes to ApiClient as queryParameters, so its member names,
        /// here client, are the names the server receives.
        /// </summary>
        public Task<DataTable> GetAllReasons(string client) => GetAsync<DataTable>(nameof(GetAllReasons), new { client });
        public Task<DataTable> GetUsersReasons(string client, string idUsers) => GetAsync<DataTable>(nameof(GetUsersReasons), new { client, idUsers });
        /// <summary>
        /// TopResults keeps its capital letter because the anonymous member takes the parameter's
        /// name; lowering it would change the name sent.
        /// </summary>
        public Task<DataTable> GetAllAbsencesWDetailsDates(DateTime startDate, DateTime endDate, string idUsers, int TopResults, string client) => GetAsync<DataTable>(nameof(GetAllAbsencesWDetailsDates), new { startDate, endDate, idUsers, TopResults, client });
        public Task<DataTable> GetEmployeeDescendants(string idEmployee, string client) => GetAsync<DataTable>(nameof(GetEmployeeDescendants), new { idEmployee, client });
        public Task<DataTable> GetApprovalsById(string idGeneral, string client) => GetAsync<DataTable>(nameof(GetApprovalsById), new { idGeneral, client });
        /// <summary>
        /// With a single anonymous object, PostAsync sends it as the body and leaves
        /// queryParameters null, so idEmployee, idAbsences and client all travel in the body.
        /// </summary>
        public Task<int> DelEmployeeAbsences(string idEmployee, string idAbsences, string client) => PostAsync<int>(nameof(DelEmployeeAbsences), new { idEmployee, idAbsences, client });
        public Task<DataTable> GetAbsence(string idAbsence, string client) => GetAsync<DataTable>(nameof(GetAbsence), new { idAbsence, client });
        public Task<DataTable> GetEmployeeDatePeriodAbsences(string idEmployee, DateTime startDate, DateTime endDate, string client) => GetAsync<DataTable>(nameof(GetEmployeeDatePeriodAbsences), new { idEmployee, startDate, endDate, client });
        public Task<int> UpdateAbsences(string idAbsence, DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, string idEmployee, string absenceJustificationPath, bool approvedBySuperior, string client) => PostAsync<int>(nameof(UpdateAbsences), new { idAbsence, start, end, numbDays, reason, comm, approved, hours, minutes, idEmployee, absenceJustificationPath, approvedBySuperior, client });
        public Task<int> UpdateAbsencesApprovedAdmin(string idAbsence, bool approvedBySuperior, string observations, string idReasons, string client) => PostAsync<int>(nameof(UpdateAbsencesApprovedAdmin), new { idAbsence, approvedBySuperior, observations, idReasons, client });
        public Task<string> AddNewAbsences(string idAbsence, string idEmployeeMakesRequest, string idEmployee, DateTime startDate, DateTime endDate, string reason, int numberDays, string obs, string justify, bool automaticApproval, bool adminApproval, bool onlyIsData, string tempPath, string client) => PostAsync<string>(nameof(AddNewAbsences), new { idAbsence, idEmployeeMakesRequest, idEmployee, startDate, endDate, reason, numberDays, obs, justify, automaticApproval, adminApproval, onlyIsData, tempPath, client });
        public Task<DataTable> GetMailBox(string idEmployees, bool all, int numberOfRegisters, string client) => GetAsync<DataTable>(nameof(GetMailBox), new { idEmployees, all, numberOfRegisters, client });
        /// <summary>
        /// idAbcense is sent under exactly that spelling; any change to the parameter name changes
        /// the request.
        /// </summary>
        public Task<DataTable> GetJustificationNameFromDatabase(string idAbcense, string client) => GetAsync<DataTable>(nameof(GetJustificationNameFromDatabase), new { idAbcense, client });
        public Task<int> DeleteJustificationFromDatabase(string idAbsencesJustification, string client) => PostAsync<int>(nameof(DeleteJustificationFromDatabase), new { idAbsencesJustification, client });
        public Task<DataTable> GetJustificationFromDatabaseById(string idAbsencesJustification, string client) => GetAsync<DataTable>(nameof(GetJustificationFromDatabaseById), new { idAbsencesJustification, client });
        /// <summary>
        /// Unlike its neighbours this returns a FileDto, not a DataTable, so the response is
        /// deserialized into that type.
        /// </summary>
        public Task<FileDto> GetJustificationFileFromDatabaseById(string idAbsencesJustification, string client) => GetAsync<FileDto>(nameof(GetJustificationFileFromDatabaseById), new { idAbsencesJustification, client });
        /// <summary>
        /// Here absencesList is the body, while client and idEmployeeMakesRequest go as
        /// queryParameters; DelAbsences below follows the same split.
        /// </summary>
        public Task<string> AddOrUpdateApprovals(string client, List<AbsencesModel> absencesList, string idEmployeeMakesRequest) => PostAsync<string>(nameof(AddOrUpdateApprovals), absencesList, new { client, idEmployeeMakesRequest });
        public Task<int> DelAbsences(string client, List<AbsencesModel> absencesList, string idEmployeeMakesRequest) => PostAsync<int>(nameof(DelAbsences), absencesList, new { client, idEmployeeMakesRequest });
    }
}
