/*
 * Links one group to one employee; either Guid may be null.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GroupsEmployeesDto 
    : EntityDto<Guid>
    {
        public Guid? GroupsId { get; set; }

        public Guid? EmployeesId { get; set; }
    }
}
