/*
 * Declares the employee service contract: employee lookups and edits, RFID card and plate records,
 * access-zone card toggles, task management queries, schedules, material requests with files and
 * messages, and employee documents. Most results are untyped DataTable rows, with typed models or
 * FileDto on a few members. Many methods take a client string last, but none of the RFID card,
 * plate or card methods take one.
 */
using Abp.Application.Services;
using access.track.Dalbevia.Dtos;
using access.track.Dto;
using access.track.Models.Common;
using access.track.Models.Employees;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using track.Models;

namespace access.track.Dalbevia
{
    public interface IEmployeesAppService : IApplicationService
    {
        #region Employees
        Task<DataTable> getAllEmployees(string client);
        /// <summary>
        /// Each Simple variant below takes exactly the same arguments as its full counterpart, so
        /// the caller chooses between them only by method name.
        /// </summary>
        Task<DataTable> getAllEmployeesDetails(string idUsers, string client);
        Task<DataTable> getAllEmployeesDetailsSimple(string idUsers, string client);
        Task<DataTable> getEmployeesDetailsByIdDepartment(string idUsers, string idDepartment, string client);
        Task<DataTable> getEmployeesDetailsByIdDepartmentSimple(string idUsers, string idDepartment, string client);
        /// <summary>
        /// Returns a typed EmployeesListModel, unlike the neighbouring queries, and number is a
        /// string here while getEmployeeFromNumber takes an int.
        /// </summary>
        Task<EmployeesListModel> getEmployeeByNumberOrCardNumber(string number, string client);

        /// <summary>
        /// minWeekHours and daysOfVacations are strings while number, gender, deficiency and
        /// maritalStat are ints, so callers format those two values themselves. The insert flag
        /// comes second, after enable.
        /// </summary>
        Task<string> addOrUpdateEmployeeSimple(bool enable, bool insert, string idEmployee, int number, string name,
            int gender, int deficiency, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket,
            string nationality, string address, string postalCode, string companyMobilePhone, string companyEmail,
             string minWeekHours, int maritalStat, DateTime joinDate, string daysOfVacations, string rhNumber, string client);


        Task<int> getEmployeeLastNumber(string client);

        Task<int> updateEmployeeEnable(string idEmployee, bool enable, string client);
        Task<int> updateEmployeeEnableByNumber(string number, bool enable, string client);

        Task<DataTable> getEmployeeFromIdEmployee(string idEmployee, string client);
        /// <summary>
        /// decrypt defaults to false. C# supplies that default at each call site from the declared
        /// type, so calls made through this interface get false whatever default an implementing
        /// class declares.
        /// </summary>
        Task<DataTable> getEmployeeFromNumber(int number, string client, bool decrypt = false);
        Task<DataTable> getEmployeeRfidCards(string idEmployee);

        /// <summary>
        /// Three card-number lookups: this one takes no client, and the Client and WithUserClient
        /// variants below both take number and client.
        /// </summary>
        Task<DataTable> getEmployeeFromCardNumber(string number);
        Task<DataTable> getEmployeeFromCardNumberClient(string number, string client);
        Task<DataTable> getEmployeeFromCardNumberWithUserClient(string number, string client);


        /// <summary>
        /// Here the card number is a string, and the credential variant takes separate fc and id
        /// strings. updateEmployeeRfidCard and getEmployeeRfidCardNumber use a uint instead.
        /// </summary>
        Task<int> addEmployeeRfidCards(string idEmployee, string number, bool active);
        Task<int> addEmployeeRfidCardCredential(string idEmployee, string fc, string id, bool active);

        Task<int> updateEmployeeRfidCard(string idRfidCard, uint number, bool active);

        Task<int> delEmployeeRfidCard(string idRfidCard);

        Task<uint> getEmployeeRfidCardNumber(string idEmployee);

        Task<string> addPlate(string plate, string idEmployee);
        Task<DataTable> getPlateInformation(string plate);
        Task<DataTable> getEmployeePlate(string plate);
        Task<DataTable> getPlateOfEmployee(string idEmployees);
        Task<int> deletePlateId(string idPlates);
        Task<int> deletePlate(string idEmployee);
        Task<string> updatePlate(string plate, string idEmployee, string idPlates);


        Task<DataTable> getUsersWithCardNumber(string cardNumber);
        Task<int> addCard(string cardNumber);
        Task<int> deleteCard(string cardNumber);
        Task<int> updateCard(string cardNumber, string newCardNumber);
        /// <summary>
        /// Four access-zone toggles share the (card, code) shape, and the ByEmployee pair has
        /// exactly the same parameters as the plain pair.
        /// </summary>
        Task<int> activateCardInAccessZone(string card, string code);
        Task<int> disableCardInAccessZone(string card, string code);
        Task<int> activateCardInAccessZoneByEmployee(string card, string code);
        Task<int> disableCardInAccessZoneByEmployee(string card, string code);

        //Task Management
        Task<DataTable> getAllTaskManagement(string listCostCenter, bool showDisable, string idUser, string client, string idEmployee);

        /// <summary>
        /// client comes after latitude and longitude here, whereas getAllTaskManagement above puts
        /// it before idEmployee, so positional callers must follow each order.
        /// </summary>
        Task<DataTable> getAllTaskManagementWithZone(string listCostCenter, bool showDisable, string idUser, string idEmployee, string latitude, string longitude, string client);
        /// <summary>
        /// Takes the same arguments as the previous query but returns a typed
        /// TaskManagementModelResultDto instead of a DataTable.
        /// </summary>
        Task<TaskManagementModelResultDto> getAllTaskManagementWithZoneTree(string listCostCenter, bool showDisable, string idUser, string idEmployee, string latitude, string longitude, string client);
        Task<string> getActualEmployeeTaskByZone(string idEmployee, string latitude, string longitude, string client);
        Task<DataTable> getTaskManagementByCode(string code, string client);

        //Employee Schedules
        Task<DataTable> GetEmployeeSchedule(string idEmployee, DateTime date, string client);

        //Breaks
        Task<DataTable> GetSchedulesBreaks(string idSchedule, string client);

        Task<DataTable> GetEmployeesParameters(string idEmployee, string client);

        Task<int> DeleteMaterialRequestFiles(string idMaterialRequest, string client);

        /// <summary>
        /// File content arrives as a byte array together with its name and the owning
        /// idMaterialRequest, the same id DeleteMaterialRequestFiles takes.
        /// </summary>
        Task<int> AddMaterialRequestFiles(string fileName, byte[] fileBytes, string idMaterialRequest, string client);

        /// <summary>
        /// Returns a string. status is an int while size and quantity are strings.
        /// UpdateMaterialRequest takes idMaterialRequest and files in place of filesPath, and has
        /// no message.
        /// </summary>
        Task<string> AddMaterialRequest(string idEmployees, string description, int status, string filesPath, string message, string idMaterialRequestOptions,string size, string quantity, string client);

        Task<int> UpdateMaterialRequest(string idMaterialRequest, string idEmployees, string description, int status, string files , string idMaterialRequestOptions, string size, string quantity, string client);

        Task<int> UpdateMaterialRequestStatus(string idMaterialRequest, int status, string client);

        Task<DataTable> GetMaterialRequest(string idMaterialRequest, string client);

        Task<DataTable> GetMaterialRequestAll(string client);

        /// <summary>
        /// option is an int that GetMaterialRequestByUser also takes, and that method takes an
        /// idUser in place of the employee list string.
        /// </summary>
        Task<DataTable> GetMaterialRequestByEmployees(string listEmployees, DateTime startDate, DateTime endDate, int option, string client);

        Task<DataTable> GetMaterialRequestFiles(string idMaterialRequest, string client);

        Task<DataTable> GetMaterialRequestMessages(string idMaterialRequest, string client);

        Task<int> AddMaterialRequestMessages(string idMaterialRequest, string idEmployees, string message, string client);
        Task<DataTable> GetMaterialRequestByUser(string idUser, DateTime startDate, DateTime endDate, int option, string client);
        Task<FileDto> GetMaterialRequestFileById(string idMaterialRequestFile, string client);

        /// <summary>
        /// decrypt is required here, unlike the optional one on getEmployeeFromNumber, and number
        /// is a string rather than an int.
        /// </summary>
        Task<DataTable> getEmployeeFromRHNumber(string number , string client, bool decrypt);


        Task<List<DocumentsTimeDto>> GetEmployeeDocuments(string idEmployee, string loggedEmployee, string idDocumentType, string client);
        Task<FileDto> GetEmployeeDocumentsById(string idDocuments, string client);

        /// <summary>
        /// Takes an uploaded IFormFile, which ASP.NET Core fills from a multipart form, and returns
        /// an MVC ActionResult rather than a data value.
        /// </summary>
        Task<ActionResult> AddEmployeeDocuments(IFormFile formFile, string idEmployee, DateTime expirationDate, string fileName, string idDocumentsType, string client);

        Task<int> UpdateEmployeeDocuments(string idDocument, DateTime expirationDate, string idDocumentsType, string client);

        Task<int> DelEmployeeDocuments(string idDocument, string client);

        Task<EmployeesListModel> GetEmployeeById(string idEmployee, string client);

        Task<List<DocumentsTypeDto>> GetAllDocumentsType(string idDocumentType, string client);
        Task<string> GetAllHoursPackageFiltrerByIdEmployeeAndDate(string idEmployee, string client);

        Task<List<MaterialRequestOptions>> GetAllMaterialRequestOptions(string client);

        /// <summary>
        /// idUser is a Guid here, while every other id in this contract is passed as a string.
        /// </summary>
        Task<List<EmployeeResult>> GetEmployeeResult(string client, Guid idUser);
        #endregion
    }
}
