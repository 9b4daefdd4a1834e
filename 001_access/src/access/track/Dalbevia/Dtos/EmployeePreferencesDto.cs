/*
 * Carries a Guid-keyed year and month with an optional process state type link.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class EmployeePreferencesDto : EntityDto<Guid>
    {
        public int year { get; set; }

        public int month { get; set; }

        public Guid? ProcessStateTypesId { get; set; }

    }
}
