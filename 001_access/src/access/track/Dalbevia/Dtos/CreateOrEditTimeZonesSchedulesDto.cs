/*
 * Ties a time zone to one nullable Guid for each of sun through sat, plus hol. A null entry leaves
 * that slot unset, and no attribute requires any of them, so a request may carry only TimeZonesId.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditTimeZonesSchedulesDto : EntityDto<Guid?>
    {
    public Nullable<System.Guid> TimeZonesId { get; set; }
    
    public Nullable<System.Guid> sun { get; set; }
    
    public Nullable<System.Guid> mon { get; set; }
    
    public Nullable<System.Guid> tue { get; set; }
    
    public Nullable<System.Guid> wed { get; set; }
    
    public Nullable<System.Guid> thu { get; set; }
    
    public Nullable<System.Guid> fri { get; set; }
    
    public Nullable<System.Guid> sat { get; set; }
    
    public Nullable<System.Guid> hol { get; set; }

    }
}
