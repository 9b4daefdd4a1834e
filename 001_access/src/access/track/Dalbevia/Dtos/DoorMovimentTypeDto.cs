/*
 * Carries a Guid-keyed name and description pair for a door moviment type.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DoorMovimentTypeDto : EntityDto<Guid>
    {
        public string nameDoorMovimentType { get; set; }

        public string descriptionDoorMovimentType { get; set; }

    }
}
