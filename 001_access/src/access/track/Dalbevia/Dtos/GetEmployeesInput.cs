/*
 * Carries Filter as a string array, unlike the single string in GetEmployeesInput2.
 */
using Abp.Application.Services.Dto;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesInput
    {
        public string[] Filter { get; set; }

    }
}
