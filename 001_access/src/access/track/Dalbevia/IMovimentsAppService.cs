/*
 * Declares the movement service contract: recording employee and visitor movements from devices
 * and the mobile app, querying movements and statistics, door unlock and card checks, warnings and
 * their documents, device lists, synchronisation, and approval of movements. Most of the mobile
 * add methods return a string.
 */
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using access.track.Dto;
using access.track.Models.Common;
using access.track.Models.Devices;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using time.track.utils.Models;
using track.Models;

namespace access.track.Dalbevia
{
    public interface IMovimentsAppService : IApplicationService
    {

        /// <summary>
        /// approved, isTimeMoviment, isAccessMoviment and approvedBySuperior are four adjacent
        /// bools that compile in any order, so named arguments guard call sites. idDoor is the only
        /// id passed as an int.
        /// </summary>
        Task<string> addMovimentEmployee(DateTime date, string idEmployee, string movimentType, string idDevice, string idUser, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int idDoor, string idMovimentsDirection, string client);

        Task<int> addMovimentVisitor(DateTime date, string idVisitor, string idDevice, string idMovimentsDirection, string cardNumber, int idDoor, string client);

        /// <summary>
        /// The [FromBody] id list lets one request carry many employee ids with one shared set of
        /// movement fields. The 2 variant below takes identical parameters but returns a
        /// List&lt;string&gt; instead of one string.
        /// </summary>
        Task<string> addMultipleMovimentFromTimeTrackMobile(DateTime date, [FromBody] List<string> idEmpList, string movType,
            string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, string client, bool driverStatus);

        Task<List<string>> addMultipleMovimentFromTimeTrackMobile2(DateTime date, [FromBody] List<string> idEmpList, string movType,
            string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, string client, bool driverStatus);

        Task<string> addAutomaticMovimentFromTimeTrackMobile(DateTime date, string idEmployee, string idUsers, string latitude, string longitude, string client);

        Task<DataTable> getMovimentsFromInterval(DateTime start, DateTime end, List<string> idEmployee, string client);

        Task<DataTable> getMovimentsFromIntervalByIdDeviceAndMovementType(DateTime start, DateTime end, [FromBody] List<string> idEmployee, string client, string idDevice, string movementType);

        /// <summary>
        /// The single-employee mobile variants below extend this parameter list. WithDescription
        /// inserts five description strings before client, and Offline and Manual add a bool after
        /// client. driverStatus stays last in each of them.
        /// </summary>
        Task<string> addMovimentFromTimeTrackMobile(DateTime date, string idEmp, string movType, string device, string photo,
            string idUser, string just, string workCode, string latitude, string longitude, string client, bool driverStatus);

        Task<int> updateMovimentType(string idMoviment, string idMovimentType, string client);


        Task<string> addMovimentFromTimeTrackMobileWithDescription(DateTime date, string idEmp, string movType, string device, string photo,
       string idUser, string just, string workCode, string latitude, string longitude, string descriptionA, string descriptionB, string descriptionC, string descriptionD, string descriptionE, string client, bool driverStatus);

        Task<string> addMovimentFromTimeTrackMobileOffline(DateTime date, string idEmp, string movType, string device, string photo,
            string idUser, string just, string workCode, string latitude, string longitude, string client, bool offline, bool driverStatus);

        Task<string> addMovimentFromTimeTrackMobileWithDescriptionOffline(DateTime date, string idEmp, string movType, string device, string photo,
       string idUser, string just, string workCode, string latitude, string longitude, string descriptionA, string descriptionB, string descriptionC, string descriptionD, string descriptionE, string client, bool offline, bool driverStatus);

        Task<string> addMovimentFromTimeTrackMobileWithDescriptionManual(DateTime date, string idEmp, string movType, string device, string photo,
       string idUser, string just, string workCode, string latitude, string longitude, string descriptionA, string descriptionB, string descriptionC, string descriptionD, string descriptionE, string client, bool manual, bool driverStatus);

        Task<string> addMovimentFromTimeTrackMobileManual(DateTime date, string idEmp, string movType, string device, string photo,
             string idUser, string just, string workCode, string latitude, string longitude, string client, bool manual, bool driverStatus);

        /// <summary>
        /// Returns a DataSet, which can hold several tables. idEmployee is optional and defaults to
        /// an empty string, and status is an int.
        /// </summary>
        Task<DataSet> getLastMoviments(int numberOfMovs, string idUser, string client, DateTime startDate, DateTime endDate , int status, string idEmployee = "");

        Task<DataSet> getLastAccessMoviments(int numberOfMovs, string idUser, string client, DateTime startDate, DateTime endDate);

        Task<DataTable> getPictureFromDatabase
    (
    string client, string _Session, string strFileName, string idEmployee
    );
        Task<string> unlockDoor(
            string idDevice,
            int relayNumber, string client
            );

        /// <summary>
        /// Neither this method nor the two addCardAuditEntry methods take a client string. The
        /// audit methods receive endPoint, token and soapEndPoint strings instead, and OCRtimeDelay
        /// is passed as a string.
        /// </summary>
        Task<int> checkRFIDCardAccess(string idDevice, string idReader, string cardNumber);

        Task<int> addCardAuditEntry(
            string idDeviceNX,
            string idDeviceLPR,
            string idDispensor, string cardNumber, string OCRtimeDelay,
            string endPoint,
            string token,
            string soapEndPoint);


        Task<DataTable> getStatisticsFromDate(DateTime date, string client);

        Task<DataTable> getAllWarnings(string client);

        Task<string> getScreenShotFromMonitor(string idDevice);

        Task<DataTable> getWarningsByEmployee(string loggedIdEmployees, string idUser, string client);

        Task<DataTable> getWarningsDocumentsByWarning(string warningId, string client);

        Task<FileDto> GetWarningsDocumentsByidWarningsDocuments(string idWarningsDocuments, string client);

        Task<DataTable> GetWarningsDocumentsByidWarningsDocumentsDt(string idWarningsDocuments, string client);

        /// <summary>
        /// This is the only synchronous member: it returns an MVC ActionResult directly. For the
        /// same id, GetWarningsDocumentsByidWarningsDocuments returns a FileDto and the Dt variant
        /// returns a DataTable.
        /// </summary>
        ActionResult DownloadFiles(string idWarningsDocuments, string client);

        Task<DataTable> getEmployeeDetailsFromQrCodeNumber(string qrCodeNumber, string idUser, string idDevice, string client);

        /// <summary>
        /// ListResultDto is ABP's wrapper holding an Items list, while getAllDevicesMobile2 returns
        /// a bare List&lt;DevicesModel&gt; for the same client argument.
        /// </summary>
        Task<ListResultDto<DevicesModel>> getAllDevicesMobile(string client);

        Task<List<DevicesModel>> getAllDevicesMobile2(string client);

        /// <summary>
        /// movimentDirection is an int here, while addMovimentEmployee and addMovimentVisitor take
        /// idMovimentsDirection as a string.
        /// </summary>
        Task<string> addAccessMovimentGranted(string idEmployee, string idUser, string idDevice, int movimentDirection, string just, string client);
        Task<DataTable> getAccessStatisticsFromDate(DateTime date, string client);
        Task<DataTable> getAccessStatisticsFromDateAndDevices(DateTime date, string client, string idDevices);

        Task<int> addCardAuditEntryWithPlate(string plate,
            string idDeviceNX,
            string idDeviceLPR,
            string idDispensor, string cardNumber, string OCRtimeDelay,
            string endPoint,
            string token,
            string soapEndPoint);

        Task<string> AddLprInfoReceived(string plate, string idDevices, string client);

        /// <summary>
        /// Takes the caller's saved movements and returns a list of the same model type.
        /// need2SynchronizeMovimentsFromTimeTrackMobile returns a bool for an idUser and client.
        /// </summary>
        Task<List<MovimentsModel>> synchronizeMovimentsFromTimeTrack(List<MovimentsModel> savedMoviments, string client);

        Task<bool> need2SynchronizeMovimentsFromTimeTrackMobile(string idUser, string client);

        Task<List<string>> getAllMovimentsReasons(string client);

        /// <summary>
        /// Takes idMoviment first, then the Manual variant's fields, then idEmployeeApproveReject
        /// and checkValidations before driverStatus.
        /// </summary>
        Task<string> addOrEditMovimentFromTimeTrackMobileManual(string idMoviment,
            DateTime date, string idEmp, string movType, string device, string photo,
            string idUser, string just, string workCode, string latitude, string longitude, string client,
            bool manual, string idEmployeeApproveReject , bool checkValidations, bool driverStatus);

        /// <summary>
        /// Both methods take a list of movement ids plus the acting employee id, so one call covers
        /// many movements. Only the approval call carries an approvedBySuperior value.
        /// </summary>
        Task<int> updateMovimentApprovedAdmin(List<string> idMoviments, string idEmployeeApproveReject, bool approvedBySuperior, string client);
        Task<int> setMovimentIgnored(List<string> idMoviments, string idEmployeeApproveReject, string client);

        /// <summary>
        /// Takes a single request object instead of loose arguments and returns a dictionary of
        /// string values keyed by Guid.
        /// </summary>
        Task<Dictionary<Guid, string>> AddMovimentFromMobile(AddMovementMobileRequest request);
    }
}
