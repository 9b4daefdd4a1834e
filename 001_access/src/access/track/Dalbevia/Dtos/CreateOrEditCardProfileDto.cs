/*
 * Fields for creating or editing a card profile; only active carries an attribute, and unitPrice
 * travels as a string, so no numeric check applies.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditCardProfileDto : EntityDto<Guid?>
    {
    public string name { get; set; }
    
    public string description { get; set; }
    
    public string code { get; set; }
    
    public string unitPrice { get; set; }
    
    [Required]
    public bool active { get; set; }

    }
}
