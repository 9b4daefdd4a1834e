/*
 * Carries a team class keyed by a Guid Id, with a code, a name and an enable flag.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class SportTeamClassesDto 
    : EntityDto<Guid>
    {

        public string code { get; set; }

        public string name { get; set; }

        public bool enable { get; set; }
    }
}
