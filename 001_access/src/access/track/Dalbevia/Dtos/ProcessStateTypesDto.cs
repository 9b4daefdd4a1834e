/*
 * Carries a process state type keyed by a Guid Id: its description, an int pType and a final flag.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class ProcessStateTypesDto
    : EntityDto<Guid>
    {

        public string description { get; set; }

        public int pType { get; set; }

        public bool final { get; set; }

    }
}
