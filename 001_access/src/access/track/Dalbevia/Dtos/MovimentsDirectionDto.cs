/*
 * Carries a movement direction keyed by a Guid Id, with a name and a description.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class MovimentsDirectionDto 
    : EntityDto<Guid>
    {
        public string nameMovimentsDirection { get; set; }

        public string descriptionMovimentsDirection { get; set; }
    }
}
