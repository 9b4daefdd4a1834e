/*
 * Carries a card requisition keyed by a Guid Id: the card number, its request, return and expiry
 * dates, the original number, and a balance stored as a string. It links optionally to a device
 * type, a card profile and a visitor; each date and link may be null.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorCardRequisitionDto 
    : EntityDto<Guid>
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
