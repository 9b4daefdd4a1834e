/*
 * Groups access-control operations under the banner comments. They cover desktop people counts and
 * CRUD for access schedules and time zones, along with their assignment to employees, groups or
 * visitors. Further groups handle Raspberry device registration and access grants, ticket
 * creation, update, deletion and relay opening, reservation validation, and visitor QR code
 * lookup. Every method except the two people-count queries takes a client string. The interface
 * extends no ABP interface.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data;
using Abp.Application.Services;
using Abp.Dependency;
using track.Dtos;

namespace access.track.shared.old
{
    public interface IAccessControlAppService
    {
        //------------------------------------------------------------------------------------
        //Desktop Functions
        Task<DataTable> GetCountPeople(string idDevices, DateTime startDate, DateTime endDate, string idZones);
        /// <summary>
        /// type is a bare int whose meaning the signature does not fix; the result is one count,
        /// not the table GetCountPeople returns.
        /// </summary>
        Task<int> GetChartCountPeople(string idDevices, DateTime startDate, DateTime endDate, int type);
        Task<DataTable> GetAllAccessSchedules(string client);
        Task<string> AddAccessSchedule(string client, AccessSchedulesDto schedulesDto);
        Task<int> DeleteAccessSchedule(string client, string idAccessSchedule);
        /// <summary>
        /// Add returns a string, while Delete and Update return int, so callers must not handle the
        /// results alike.
        /// </summary>
        Task<int> UpdateAccessSchedule(string client, AccessSchedulesDto schedulesDto);
        Task<DataTable> GetAllAccessTimeZones(string client);
        Task<string> AddAccessTimeZones(string client, AccessTimeZonesDto schedulesDto);
        /// <summary>
        /// Unlike UpdateAccessSchedule, this update returns a string.
        /// </summary>
        Task<string> UpdateAccessTimeZones(string client, AccessTimeZonesDto schedulesDto);
        Task<int> DeleteAccessTimeZones(string client, string idTimeZones);
        Task<DataTable> GetAllEmployeeGroupsVisitorsSchedule(string client, int type);
        Task<string> AddTimeZonesEmployeesGroupsVisitorsScheduleAll(string client, AccessZonesDto accessZonesDto);
        /// <summary>
        /// Takes the same kind of int type as GetAllEmployeeGroupsVisitorsSchedule alongside the
        /// assignment id.
        /// </summary>
        Task<int> DeleteAccessEmployeesGroupsVisitorsScheduleAll(string client, string idEmpGroupVisTimeZones, int type);
        Task<DataTable> GetAccessTimeZoneSchedulesByIdTimeZones(string client, string idTimeZonesSchedules);
        /// <summary>
        /// listEmployees and listDevices are single strings, so several ids must be packed into one
        /// value in the format the implementation parses.
        /// </summary>
        Task<int> GetAllMovimentNumberFromPeriodListEmployees(string client, string listEmployees, DateTime startDate, DateTime endDate, string listDevices);

        //------------------------------------------------------------------------------------
        //Raspberry
        Task<string> AddOrUpdateRaspberryDevices(string serialNumber, string client, List<DevicesRaspberryDto> devicePath);
        Task<int> GrantAccessDevicesRaspberry(string cardNumber, string serialNumber, string devicePath, string deviceSerialNumber, DateTime date, string client);
        //------------------------------------------------------------------------------------
        //--------------------
        //Tickets
        Task<int> CreateNewTicket(string barcodeValue, DateTime startAccessDate, DateTime endAccessDate, int type, int numberOfOpensP, DateTime buyDate, string accessZoneCode, string groupCode, string cardTypeCode, string client);
        /// <summary>
        /// One call covers both update and delete, and the delete flag selects which one it
        /// performs.
        /// </summary>
        Task<int> UpdateOrDeleteTicket(string barcodeValue, bool delete, DateTime startAccessDate, DateTime endAccessDate, string client);
        Task<bool> GrantAccess(int relayToOpen, string idDevice, string client);
        //--------------------
        //Reservations
        Task<int> ValidateReservation(string cardCode, string idDevices, string client);
        //--------------------
        //Visitors QRCode
        Task<int> GetVisitorByQrCodeNumber(string qrCode, string client);
        /// <summary>
        /// Reverse direction of GetVisitorByQrCodeNumber: it returns a visitor's QR code as a
        /// string, while that method maps a QR code to an int.
        /// </summary>
        Task<string> GetVisitorsQrCode(string idVisitors, string client);
    }
}
