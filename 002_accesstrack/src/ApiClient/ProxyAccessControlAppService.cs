/*
 * Calls the server's AccessControl service for people counts, access schedules and time zones,
 * zone assignments, devices, tickets, door opening and visitor codes. Reads go through GetAsync
 * with arguments as queryParameters. Writes go through PostAsync, either with all arguments as the
 * body or, where a DTO or list is sent, with that object as the body and the remaining scalars as
 * queryParameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using access.track.shared.old;
using track.Dtos;

namespace access.track.ApiClient
{
    public class ProxyAccessControlAppService : ProxyAppServiceBase, IAccessControlAppService
    {
        /// <summary>
        /// The endpoint is api/services/app/AccessControl/GetCountPeople: GetEndpoint strips Proxy
        /// and AppService from the class name and appends the nameof text.
        /// </summary>
        public Task<DataTable> GetCountPeople(string idDevices, DateTime startDate, DateTime endDate, string idZones) => GetAsync<DataTable>(nameof(GetCountPeople), new { idDevices, startDate, endDate, idZones });
        public Task<int> GetChartCountPeople(string idDevices, DateTime startDate, DateTime endDate, int type) => GetAsync<int>(nameof(GetChartCountPeople), new { idDevices, startDate, endDate, type });
        public Task<DataTable> GetAllAccessSchedules(string client) => GetAsync<DataTable>(nameof(GetAllAccessSchedules), new { client });
        /// <summary>
        /// schedulesDto is the body and client the only query parameter.
        /// </summary>
        public Task<string> AddAccessSchedule(string client, AccessSchedulesDto schedulesDto) => PostAsync<string>(nameof(AddAccessSchedule), schedulesDto, new { client });
        public Task<int> DeleteAccessSchedule(string client, string idAccessSchedule) => PostAsync<int>(nameof(DeleteAccessSchedule), new { client, idAccessSchedule });
        public Task<int> UpdateAccessSchedule(string client, AccessSchedulesDto schedulesDto) => PostAsync<int>(nameof(UpdateAccessSchedule), schedulesDto, new { client });
        public Task<DataTable> GetAllAccessTimeZones(string client) => GetAsync<DataTable>(nameof(GetAllAccessTimeZones), new { client });
        public Task<string> AddAccessTimeZones(string client, AccessTimeZonesDto schedulesDto) => PostAsync<string>(nameof(AddAccessTimeZones), schedulesDto, new { client });
        /// <summary>
        /// This update returns string while UpdateAccessSchedule returns int; each type is fixed by
        /// the interface, so the proxy must match it.
        /// </summary>
        public Task<string> UpdateAccessTimeZones(string client, AccessTimeZonesDto schedulesDto) => PostAsync<string>(nameof(UpdateAccessTimeZones), schedulesDto, new { client });
        public Task<int> DeleteAccessTimeZones(string client, string idTimeZones) => PostAsync<int>(nameof(DeleteAccessTimeZones), new { client, idTimeZones });
        public Task<DataTable> GetAllEmployeeGroupsVisitorsSchedule(string client, int type) => GetAsync<DataTable>(nameof(GetAllEmployeeGroupsVisitorsSchedule), new { client, type });
        public Task<string> AddTimeZonesEmployeesGroupsVisitorsScheduleAll(string client, AccessZonesDto accessZonesDto) => PostAsync<string>(nameof(AddTimeZonesEmployeesGroupsVisitorsScheduleAll), accessZonesDto, new { client });
        /// <summary>
        /// type is sent alongside the id; no value range is enforced on this side.
        /// </summary>
        public Task<int> DeleteAccessEmployeesGroupsVisitorsScheduleAll(string client, string idEmpGroupVisTimeZones, int type) => PostAsync<int>(nameof(DeleteAccessEmployeesGroupsVisitorsScheduleAll), new { client, idEmpGroupVisTimeZones, type });
        public Task<DataTable> GetAccessTimeZoneSchedulesByIdTimeZones(string client, string idTimeZonesSchedules) => GetAsync<DataTable>(nameof(GetAccessTimeZoneSchedulesByIdTimeZones), new { client, idTimeZonesSchedules });
        public Task<int> GetAllMovimentNumberFromPeriodListEmployees(string client, string listEmployees, DateTime startDate, DateTime endDate, string listDevices) => GetAsync<int>(nameof(GetAllMovimentNumberFromPeriodListEmployees), new { client, listEmployees, startDate, endDate, listDevices });
        /// <summary>
        /// The list named devicePath is the body; serialNumber and client go as queryParameters.
        /// The string devicePath of GrantAccessDevicesRaspberry below is a separate scalar
        /// argument.
        /// </summary>
        public Task<string> AddOrUpdateRaspberryDevices(string serialNumber, string client, List<DevicesRaspberryDto> devicePath) => PostAsync<string>(nameof(AddOrUpdateRaspberryDevices), devicePath, new { serialNumber, client });
        public Task<int> GrantAccessDevicesRaspberry(string cardNumber, string serialNumber, string devicePath, string deviceSerialNumber, DateTime date, string client) => PostAsync<int>(nameof(GrantAccessDevicesRaspberry), new { cardNumber, serialNumber, devicePath, deviceSerialNumber, date, client });
        /// <summary>
        /// All ten arguments travel in one anonymous body object; the three DateTime values are
        /// passed as DateTime, with no formatting done here.
        /// </summary>
        public Task<int> CreateNewTicket(string barcodeValue, DateTime startAccessDate, DateTime endAccessDate, int type, int numberOfOpensP, DateTime buyDate, string accessZoneCode, string groupCode, string cardTypeCode, string client) => PostAsync<int>(nameof(CreateNewTicket), new { barcodeValue, startAccessDate, endAccessDate, type, numberOfOpensP, buyDate, accessZoneCode, groupCode, cardTypeCode, client });
        public Task<int> UpdateOrDeleteTicket(string barcodeValue, bool delete, DateTime startAccessDate, DateTime endAccessDate, string client) => PostAsync<int>(nameof(UpdateOrDeleteTicket), new { barcodeValue, delete, startAccessDate, endAccessDate, client });
        /// <summary>
        /// Returns bool; relayToOpen, idDevice and client are posted in the body.
        /// </summary>
        public Task<bool> GrantAccess(int relayToOpen, string idDevice, string client) => PostAsync<bool>(nameof(GrantAccess), new { relayToOpen, idDevice, client });
        public Task<int> ValidateReservation(string cardCode, string idDevices, string client) => PostAsync<int>(nameof(ValidateReservation), new { cardCode, idDevices, client });
        /// <summary>
        /// GetVisitorByQrCodeNumber and GetVisitorsQrCode are reads, so qrCode and idVisitors go as
        /// queryParameters.
        /// </summary>
        public Task<int> GetVisitorByQrCodeNumber(string qrCode, string client) => GetAsync<int>(nameof(GetVisitorByQrCodeNumber), new { qrCode, client });
        public Task<string> GetVisitorsQrCode(string idVisitors, string client) => GetAsync<string>(nameof(GetVisitorsQrCode), new { idVisitors, client });
    }
}
