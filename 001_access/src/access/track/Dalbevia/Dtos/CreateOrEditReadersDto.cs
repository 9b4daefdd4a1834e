/*
 * Reader input with an optional readerNumber, a readerName of up to 50 characters and a
 * readerDescription of up to 250; null strings pass, longer ones fail.
 */
namespace access.track.Dalbevia.Dtos
{
    using Abp.Application.Services.Dto;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class CreateOrEditReadersDto : EntityDto<Guid?>
    {
    public Nullable<int> readerNumber { get; set; }

    [StringLength(50, MinimumLength = 0)]
    public string readerName { get; set; }

    [StringLength(250, MinimumLength = 0)]
    public string readerDescription { get; set; }

    }
}
