/*
 * Carries a visitor record keyed by a Guid Id from EntityDto. It holds identity and contact data,
 * access flags, membership and payment details, and links to a document, a card requisition and a
 * card profile. Dates, weight and payment amounts are kept as strings, so this type enforces no
 * format or range on them.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorsDto
    : EntityDto<Guid>
    {
        /// <summary>
        /// This is nullable, so null means no number was given, which differs from 0.
        /// </summary>
        public int? number { get; set; }

        public string name { get; set; }

        public string company { get; set; }

        public string observations { get; set; }

        public string docNumber { get; set; }

        public string password { get; set; }

        public string template { get; set; }

        public bool allowAcess { get; set; }

        /// <summary>
        /// Like dateBirth, dateRegistration and lastPayment, this date is stored as a string, so
        /// parsing and format are left to the code that reads or writes it.
        /// </summary>
        public string registerDate { get; set; }

        public bool active { get; set; }

        /// <summary>
        /// Gender and master are nullable ints, and this type does not define what their numbers
        /// mean.
        /// </summary>
        public int? gender { get; set; }

        public int? master { get; set; }

        public string dateBirth { get; set; }

        public string profession { get; set; }

        public string address { get; set; }

        public string fiscalNumber { get; set; }

        public string maritalStatus { get; set; }

        public string phone { get; set; }

        public string cellphone { get; set; }

        public string email { get; set; }

        public string protocol { get; set; }

        public string package { get; set; }

        public string family { get; set; }

        public string dateRegistration { get; set; }

        public string healthObservations { get; set; }

        public string emergencyName { get; set; }

        public string emergencyPhone { get; set; }

        public string weight { get; set; }

        public string goals { get; set; }

        public string preferences { get; set; }

        public string personalTrainerName { get; set; }

        public string personalTrainerSchedule { get; set; }

        public string lastPayment { get; set; }

        public string annuity { get; set; }

        public string monthlyPayment { get; set; }

        public bool allowNegativeBalance { get; set; }

        public bool allowMasterAssociation { get; set; }

        /// <summary>
        /// Each of these three links is optional, and null means there is no related record.
        /// </summary>
        public Guid? DocumentsId { get; set; }

        public Guid? VisitorCardRequisitionId { get; set; }

        public Guid? CardProfileId { get; set; }
    }
}
