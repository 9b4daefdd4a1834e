/*
 * Carries a Guid-keyed document with its name, description, path, raw bytes, optional expiry and
 * optional employee link.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DocumentsDto : EntityDto<Guid>
    {
        public string name { get; set; }

        public string description { get; set; }

        public string path { get; set; }

        public byte[] documentBytes { get; set; }

        public DateTime? expirationDate { get; set; }

        public Guid? EmployeesId { get; set; }

    }
}
