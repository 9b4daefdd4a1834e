/*
 * Pairs a visitor Guid with a group Guid; both are nullable and carry no validation attribute.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;
    public class CreateOrEditGroupsVisitorsDto : EntityDto<Guid?>
    {

        public Nullable<System.Guid> VisitorsId { get; set; }
        
        public Nullable<System.Guid> GroupsId { get; set; }
        
    }
}
