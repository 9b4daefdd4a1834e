/*
 * Process state type input with an optional description, an integer pType and a final flag; any
 * integer passes as pType.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditProcessStateTypesDto : EntityDto<Guid?>
    {
    public string description { get; set; }
    
    [Required]
    public int pType { get; set; }
    
    [Required]
    public bool final { get; set; }

    }
}
