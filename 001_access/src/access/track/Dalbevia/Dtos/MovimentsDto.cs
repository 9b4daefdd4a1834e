/*
 * Carries one movement record keyed by a Guid Id: when and on which device it happened, its
 * classification, justification and approval state, its location, and the related employee, user,
 * door, type and direction.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class MovimentsDto 
    : EntityDto<Guid>
    {
        /// <summary>
        /// Day, month and year are kept separately from date, and nothing here keeps them in step,
        /// so code that sets one must set the others to match.
        /// </summary>
        public int day { get; set; }

        public int month { get; set; }

        public int year { get; set; }

        public DateTime date { get; set; }

        /// <summary>
        /// Unlike the nullable ids at the end, device and idUserJust are non-nullable Guids, so
        /// they always hold a value.
        /// </summary>
        public Guid device { get; set; }

        public string photo { get; set; }

        public bool ignored { get; set; }

        public bool manualyClassified { get; set; }

        public string justification { get; set; }

        public int workCode { get; set; }

        public int aprovmentLevel { get; set; }

        public Guid idUserJust { get; set; }

        public string justificationObs { get; set; }

        public DateTime? dateAdd { get; set; }

        public int? insertType { get; set; }

        public double? latitude { get; set; }

        public double? longitude { get; set; }

        public int? automaticInOut { get; set; }

        public bool approved { get; set; }

        public string infoString { get; set; }

        public bool isTimeMoviment { get; set; }

        public bool isAccessMoviment { get; set; }

        public bool approvedBySuperior { get; set; }

        public int? eventType { get; set; }

        public Guid? idEmployee { get; set; }

        public Guid? idUser { get; set; }

        public Guid? idDoors { get; set; }

        public Guid? idMovimentsType { get; set; }

        public Guid? idMovimentsDirection { get; set; }
    }
}
