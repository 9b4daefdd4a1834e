/*
 * Carries create-or-edit input for a visitor, mostly as unvalidated text; several dates and
 * amounts are strings, flags are plain bools, and three nullable Guids link a document, card
 * requisition and card profile.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsDto : EntityDto<Guid?>
    {

        /// <summary>
        /// Nullable, so a missing number stays null rather than becoming 0.
        /// </summary>
        public int? number { get; set; }


        public string name { get; set; }


        public string company { get; set; }


        public string observations { get; set; }


        public string docNumber { get; set; }


        public string password { get; set; }


        public string template { get; set; }


        /// <summary>
        /// Non-nullable, so an omitted value binds as false; the same applies to active,
        /// allowNegativeBalance and allowMasterAssociation.
        /// </summary>
        public bool allowAcess { get; set; }


        /// <summary>
        /// Held as text, so this type does no date parsing; the same holds for dateBirth,
        /// dateRegistration and lastPayment.
        /// </summary>
        public string registerDate { get; set; }


        public bool active { get; set; }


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


        /// <summary>
        /// Stored as text, like annuity and monthlyPayment, so no numeric range is enforced here.
        /// </summary>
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


        public Guid? DocumentsId { get; set; }

        public Guid? VisitorCardRequisitionId { get; set; }

        public Guid? CardProfileId { get; set; }

    }
}
