/*
 * Binds a time zone to an employee and a device over an optional startDate-to-endDate range; all
 * five fields are nullable, and nothing checks that endDate follows startDate.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;
    public class CreateOrEditTimeZonesEmployeesSchedulesDto : EntityDto<Guid?>
    {

        public Nullable<System.DateTime> startDate { get; set; }
        
        public Nullable<System.DateTime> endDate { get; set; }
        
        public Nullable<System.Guid> TimeZonesId { get; set; }
        
        public Nullable<System.Guid> EmployeesId { get; set; }
        
        public Nullable<System.Guid> DevicesId { get; set; }
        
    }
}
