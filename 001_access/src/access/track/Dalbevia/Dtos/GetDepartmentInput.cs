/*
 * Carries a single free-text Filter string, with no paging or sorting.
 */
using Abp.Application.Services.Dto;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetDepartmentInput
    {
        public string Filter { get; set; }

    }
}
