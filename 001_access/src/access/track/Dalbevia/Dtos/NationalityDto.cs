/*
 * Carries a nationality as a Guid Id and a name.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class NationalityDto
    : EntityDto<Guid>
    {
        public string name { get; set; }
    }
}
