/*
 * Carries a Guid-keyed door with its door type, reader, relay, deny relay, device and moviment
 * type references, release time and active flag.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DoorsDto : EntityDto<Guid>
    {

        /// <summary>
        /// These reference Guids are non-nullable, so an omitted one binds as Guid.Empty.
        /// </summary>
        public Guid idDoorType { get; set; }


        public Guid idReader { get; set; }


        public Guid idRelay { get; set; }


        public Guid idDevices { get; set; }


        public int? releaseTime { get; set; }

        public bool active { get; set; }

        public Guid idDoorMovimentType { get; set; }


        public string doorName { get; set; }


        public Guid idRelayDeny { get; set; }

    }
}
