/*
 * Same as GetEmployeesInput except that Filter is one string, not an array.
 */
using Abp.Application.Services.Dto;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesInput2
    {
        public string Filter { get; set; }

    }
}
