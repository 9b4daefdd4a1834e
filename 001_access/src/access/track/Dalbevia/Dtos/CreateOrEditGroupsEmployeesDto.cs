/*
 * Pairs a group Guid with an employee Guid; both are nullable and unvalidated, so either side may
 * be missing.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditGroupsEmployeesDto : EntityDto<Guid?>
    {
    public Nullable<System.Guid> GroupsId { get; set; }
    
    public Nullable<System.Guid> EmployeesId { get; set; }

    }
}
