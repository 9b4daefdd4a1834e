/*
 * Calls the server's TaskManagement service for sectors, machines, tasks, employee sign-in and
 * task movements. Many operations come in pairs, a plain method and one suffixed Client that adds
 * a client argument; because both use nameof, each reaches its own endpoint. Reads send every
 * argument as queryParameters, and writes send them as a single anonymous body; no collection or
 * DTO body is posted here.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Abp.Application.Services.Dto;
using access.track.Dalbevia;
using access.track.Models.TaskManagement;

namespace access.track.ApiClient
{
    public class ProxyTaskManagementAppService : ProxyAppServiceBase, ITaskManagementAppService
    {
        /// <summary>
        /// getOperationModeValue starts lower-case, and that exact text becomes the last URL
        /// segment.
        /// </summary>
        public Task<bool> getOperationModeValue(string client) => GetAsync<bool>(nameof(getOperationModeValue), new { client });
        /// <summary>
        /// Goes to api/services/app/TaskManagement/GetSectores with idSectors and number in the
        /// query; GetSectoresClient adds client and goes to its own path.
        /// </summary>
        public Task<ListResultDto<SectorsModel>> GetSectores(string idSectors, int number) => GetAsync<ListResultDto<SectorsModel>>(nameof(GetSectores), new { idSectors, number });
        public Task<ListResultDto<SectorsModel>> GetSectoresClient(string idSectors, int number, string client) => GetAsync<ListResultDto<SectorsModel>>(nameof(GetSectoresClient), new { idSectors, number, client });
        /// <summary>
        /// GetSectorsMachines takes only idSectors; its Client twin adds client.
        /// </summary>
        public Task<ListResultDto<MachinesModel>> GetSectorsMachines(string idSectors) => GetAsync<ListResultDto<MachinesModel>>(nameof(GetSectorsMachines), new { idSectors });
        public Task<ListResultDto<MachinesModel>> GetSectorsMachinesClient(string idSectors, string client) => GetAsync<ListResultDto<MachinesModel>>(nameof(GetSectorsMachinesClient), new { idSectors, client });
        public Task<ListResultDto<TaskManagementComboBoxModel>> GetSectorsTasks(string idSectors) => GetAsync<ListResultDto<TaskManagementComboBoxModel>>(nameof(GetSectorsTasks), new { idSectors });
        public Task<ListResultDto<TaskManagementComboBoxModel>> GetSectorsTasksClient(string idSectors, string client) => GetAsync<ListResultDto<TaskManagementComboBoxModel>>(nameof(GetSectorsTasksClient), new { idSectors, client });
        /// <summary>
        /// The employee is looked up by number and password, both passed as queryParameters, and
        /// comes back as a DataTable, not a typed model.
        /// </summary>
        public Task<DataTable> GetEmployeeByNumberAndPassword(string number, string password) => GetAsync<DataTable>(nameof(GetEmployeeByNumberAndPassword), new { number, password });
        public Task<DataTable> GetEmployeeByNumberAndPasswordClient(string number, string password, string client) => GetAsync<DataTable>(nameof(GetEmployeeByNumberAndPasswordClient), new { number, password, client });
        public Task<DataTable> GetTasksMachinesBySectores(string idSectors, string filterTask) => GetAsync<DataTable>(nameof(GetTasksMachinesBySectores), new { idSectors, filterTask });
        /// <summary>
        /// Here client comes before filterTask, GetTasksForEmployeeClient puts client before all
        /// three filters, and the Moviments variant puts it last; callers must follow each
        /// signature's own order.
        /// </summary>
        public Task<DataTable> GetTasksMachinesBySectoresClient(string idSectors, string client, string filterTask) => GetAsync<DataTable>(nameof(GetTasksMachinesBySectoresClient), new { idSectors, client, filterTask });
        /// <summary>
        /// A write with a client but no plain twin; the three values are posted as the body and an
        /// int comes back.
        /// </summary>
        public Task<int> UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak, string client) => PostAsync<int>(nameof(UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak), new { idTaskManagementEmployeesOrMachinesMovements, onBreak, client });
        /// <summary>
        /// filterStatus, filterMachine and filterTask are strings passed as given; nothing here
        /// checks or defaults them.
        /// </summary>
        public Task<DataTable> GetTasksMachinesBySectoresMoviments(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string filterStatus, string filterMachine, string filterTask) => GetAsync<DataTable>(nameof(GetTasksMachinesBySectoresMoviments), new { idSectors, idEmployee, startDate, endDate, filterStatus, filterMachine, filterTask });
        public Task<DataTable> GetTasksMachinesBySectoresMovimentsClient(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string filterStatus, string filterMachine, string filterTask, string client) => GetAsync<DataTable>(nameof(GetTasksMachinesBySectoresMovimentsClient), new { idSectors, idEmployee, startDate, endDate, filterStatus, filterMachine, filterTask, client });
        public Task<DataTable> GetTasksForEmployee(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string filterStatus, string filterMachine, string filterTask) => GetAsync<DataTable>(nameof(GetTasksForEmployee), new { idSectors, idEmployee, startDate, endDate, filterStatus, filterMachine, filterTask });
        public Task<DataTable> GetTasksForEmployeeClient(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string client, string filterStatus, string filterMachine, string filterTask) => GetAsync<DataTable>(nameof(GetTasksForEmployeeClient), new { idSectors, idEmployee, startDate, endDate, client, filterStatus, filterMachine, filterTask });
        /// <summary>
        /// Eleven arguments posted as one anonymous body; done travels as a string and onBreak as a
        /// bool, each under its parameter's name.
        /// </summary>
        public Task<string> NewOrUpdateTaskManagementMoviment(string idTaskManagementEmployeesOrMachinesMovements, string idTaskManagement, string idEmployee, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak) => PostAsync<string>(nameof(NewOrUpdateTaskManagementMoviment), new { idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idEmployee, idMachines, idSectors, idEmployeesThatStarted, idEmployeesThatFinished, startDate, endDate, done, onBreak });
        public Task<string> NewOrUpdateTaskManagementMovimentClient(string idTaskManagementEmployeesOrMachinesMovements, string idTaskManagement, string idEmployee, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, string client) => PostAsync<string>(nameof(NewOrUpdateTaskManagementMovimentClient), new { idTaskManagementEmployeesOrMachinesMovements, idTaskManagement, idEmployee, idMachines, idSectors, idEmployeesThatStarted, idEmployeesThatFinished, startDate, endDate, done, onBreak, client });
        /// <summary>
        /// Posts idTaskManagement and idSectors as the body and returns the server's string.
        /// </summary>
        public Task<string> FinishTaskManagementSectors(string idTaskManagement, string idSectors) => PostAsync<string>(nameof(FinishTaskManagementSectors), new { idTaskManagement, idSectors });
        /// <summary>
        /// Exists only in the Client form; there is no plain GetInProgressTasksForEmployee here.
        /// </summary>
        public Task<DataTable> GetInProgressTasksForEmployeeClient(string idSectors, string idEmployee, DateTime startDate, DateTime endDate, string client) => GetAsync<DataTable>(nameof(GetInProgressTasksForEmployeeClient), new { idSectors, idEmployee, startDate, endDate, client });
        public Task<string> FinishTaskManagementSectorsClient(string idTaskManagement, string idSectors, string client) => PostAsync<string>(nameof(FinishTaskManagementSectorsClient), new { idTaskManagement, idSectors, client });
        /// <summary>
        /// allSectorsAvailable is a flag sent with idUser and client as queryParameters.
        /// </summary>
        public Task<ListResultDto<SectorsModel>> GetUsersSectors(string idUser, bool allSectorsAvailable, string client) => GetAsync<ListResultDto<SectorsModel>>(nameof(GetUsersSectors), new { idUser, allSectorsAvailable, client });
        /// <summary>
        /// idSector is singular here, unlike idSectors in the other calls; renaming it would change
        /// the query name sent.
        /// </summary>
        public Task<DataTable> GetAllEmployeesByUserAndSector(string idUser, string idSector, string client) => GetAsync<DataTable>(nameof(GetAllEmployeesByUserAndSector), new { idUser, idSector, client });
    }
}
