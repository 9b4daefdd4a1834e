/*
 * Carries create-or-edit input for a visitor card record: card numbers and balance as text,
 * nullable dates, and nullable Guid links to device type, card profile and visitor.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorCardRequisitionDto : EntityDto<Guid?>
    {

        public string cardNumber { get; set; }


        public DateTime? requisitionDate { get; set; }


        public DateTime? returnDate { get; set; }


        public string originalNumber { get; set; }

        public string balance { get; set; }


        public DateTime? expiringDate { get; set; }

        public Guid? DevicesTypeId { get; set; }

        public Guid? CardProfileId { get; set; }

        public Guid? VisitorsId { get; set; }

    }
}
