/*
 * Carries one free-text Filter string, with no paging or sorting base.
 */
using Abp.Application.Services.Dto;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesTypeInput
    {
        public string Filter { get; set; }

    }
}
