/*
 * Declares task management queries and updates over sectors, machines, tasks and employee task
 * movements, plus employee lookup by number and password. Several operations come in pairs where
 * the Client variant adds a client string to the same arguments. A few operations exist only with
 * client.
 */
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using access.track.Models.TaskManagement;
using System;
using System.Data;
using System.Threading.Tasks;

namespace access.track.Dalbevia
{
    public interface ITaskManagementAppService : IApplicationService
    {
        Task<bool> getOperationModeValue(string client);
        /// <summary>
        /// number is an int passed with idSectors, and the sector models come back in ABP's
        /// ListResultDto wrapper.
        /// </summary>
        Task<ListResultDto<SectorsModel>> GetSectores(string idSectors, int number);

        Task<ListResultDto<SectorsModel>> GetSectoresClient(string idSectors, int number, string client);

        Task<ListResultDto<MachinesModel>> GetSectorsMachines(string idSectors);

        Task<ListResultDto<MachinesModel>> GetSectorsMachinesClient(string idSectors, string client);

        Task<ListResultDto<TaskManagementComboBoxModel>> GetSectorsTasks(string idSectors);

        Task<ListResultDto<TaskManagementComboBoxModel>> GetSectorsTasksClient(string idSectors, string client);

        Task<DataTable> GetEmployeeByNumberAndPassword(string number, string password);
        Task<DataTable> GetEmployeeByNumberAndPasswordClient(string number, string password, string client);

        /// <summary>
        /// filterTask defaults to an empty string. Optional parameters must come after required
        /// ones, so the Client variant places client before filterTask.
        /// </summary>
        Task<DataTable> GetTasksMachinesBySectores(string idSectors, string filterTask = "");

        Task<DataTable> GetTasksMachinesBySectoresClient(string idSectors, string client, string filterTask = "");

        Task<int> UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements , bool onBreak , string client);

        Task<DataTable> GetTasksMachinesBySectoresMoviments(
            string idSectors,
            string idEmployee,
            DateTime startDate,
            DateTime endDate,
            string filterStatus,
            string filterMachine,
            string filterTask);
        /// <summary>
        /// Unlike GetTasksMachinesBySectoresClient above, client here follows the three filter
        /// strings, because none of them is optional.
        /// </summary>
        Task<DataTable> GetTasksMachinesBySectoresMovimentsClient(
        string idSectors,
        string idEmployee,
        DateTime startDate,
        DateTime endDate,
        string filterStatus,
        string filterMachine,
        string filterTask, string client);
        Task<DataTable> GetTasksForEmployee(
            string idSectors,
            string idEmployee,
            DateTime startDate,
            DateTime endDate,
            string filterStatus = "",
            string filterMachine = "",
            string filterTask = "");

        /// <summary>
        /// client comes fifth, ahead of the optional filters. For example,
        /// GetTasksForEmployeeClient(sectors, employee, start, end, client) passes empty strings
        /// for filterStatus, filterMachine and filterTask.
        /// </summary>
        Task<DataTable> GetTasksForEmployeeClient(
        string idSectors,
        string idEmployee,
        DateTime startDate,
        DateTime endDate,
        string client,
        string filterStatus = "",
        string filterMachine = "",
        string filterTask = "");

        /// <summary>
        /// idEmployeesThatStarted, idEmployeesThatFinished and done are strings, and onBreak is a
        /// bool. The Client variant below appends client after onBreak.
        /// </summary>
        Task<string> NewOrUpdateTaskManagementMoviment(string idTaskManagementEmployeesOrMachinesMovements,
            string idTaskManagement, string idEmployee, string idMachines, string idSectors, string idEmployeesThatStarted,
            string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done , bool onBreak);

        Task<string> NewOrUpdateTaskManagementMovimentClient( string idTaskManagementEmployeesOrMachinesMovements,
            string idTaskManagement, string idEmployee, string idMachines, string idSectors, string idEmployeesThatStarted,
            string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, string client);

        Task<string> FinishTaskManagementSectors(string idTaskManagement, string idSectors);

        /// <summary>
        /// Takes the same first four arguments as GetTasksForEmployeeClient, but has no filters and
        /// no counterpart without client.
        /// </summary>
        Task<DataTable> GetInProgressTasksForEmployeeClient(
        string idSectors,
        string idEmployee,
        DateTime startDate,
        DateTime endDate, string client);


        Task<string> FinishTaskManagementSectorsClient(string idTaskManagement,string idSectors,string client);


        /// <summary>
        /// allSectorsAvailable is a bool passed with idUser, and the result uses the same
        /// ListResultDto of sector models as GetSectores.
        /// </summary>
        Task<ListResultDto<SectorsModel>> GetUsersSectors(string idUser, bool allSectorsAvailable, string client);

        Task<DataTable> GetAllEmployeesByUserAndSector(string idUser, string idSector, string client);
    }
}
