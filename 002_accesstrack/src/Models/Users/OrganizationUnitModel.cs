/*
 * Adds an IsAssigned flag to organization unit data mapped from OrganizationUnitDto. Nothing here
 * raises change notifications.
 */
using access.track.Organizations.Dto;
using Abp.AutoMapper;

namespace access.track.Models.Users
{
    [AutoMapFrom(typeof(OrganizationUnitDto))]
    public class OrganizationUnitModel : OrganizationUnitDto
    {
        public bool IsAssigned { get; set; }
    }
}
