/*
 * Declares the visitor operations of an ABP application service. Lookups by visitor id, by number
 * or for all visitors return DataTables, and each lookup takes a decrypt flag. Visitors are saved
 * through a short or a full insert-or-update call, both steered by the insert flag, and removed by
 * id plus card number. The service also lists sport classes and checks a card's access on a
 * device. Extending ITransientDependency lets ABP register implementations as transient.
 */
using Abp.Application.Services;
using Abp.Dependency;
using System;
using System.Data;
using System.Threading.Tasks;
using track.Dtos;

namespace access.track.Dalbevia
{
    public interface IVisitorsAppService : IApplicationService, ITransientDependency
    {
        Task<DataTable> GetVisitorFromIdVisitor(string idVisitors, bool decrypt);
        Task<DataTable> GetVisitorFromNumber(string number, bool decrypt);
        Task<DataTable> GetAllVisitors(bool decrypt);
        /// <summary>
        /// number is an int here, although GetVisitorFromNumber takes it as a string.
        /// </summary>
        Task<string> AddOrUpdateVisitorSimple(bool insert, string idVisitor, int number, string name, string observations);
        Task<string> AddOrUpdateVisitor(bool insert, string idVisitors, int number, string name, string company, string observations,
            string idDocuments, string docNumber, string password, string template, Boolean allowAcess,
            string idUsers, Boolean active, int gender, string idCardProfile, int master, DateTime dateBirth,
            string profession, string address, string fiscalNumber, string maritalStatus, string phone, string cellphone,
            string email, string protocol, string package, string family, DateTime dateRegistration, string healthObservations,
            string emergencyName, string emergencyPhone, string weight, string goals, string preferences, string personalTrainerName,
            string personalTrainerSchedule, DateTime lastPayment, DateTime annuity, DateTime monthlyPayment,
            string oidClientPos, Boolean allowNegativeBalance);
        Task<int> delVisitor(string idVisitor, string cardNumber);
        Task<DataTable> GetAllSportClasses();
        /// <summary>
        /// entryOrExit is a bare int, so caller and implementation must agree on its coding.
        /// </summary>
        Task<int> HasVisitorAccess(string idDevices, string cardNumber, int entryOrExit);
    }
}
