/*
 * Carries a profile keyed by a Guid Id: its name, description, worktype and code as strings, and
 * two flags for department availability and enabled state.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class ProfileDto 
    : EntityDto<Guid>
    {
        public string name { get; set; }

        public string description { get; set; }

        public string worktype { get; set; }

        public string code { get; set; }

        public bool availableToAllDepartments { get; set; }

        public bool enabled { get; set; }
    }
}
