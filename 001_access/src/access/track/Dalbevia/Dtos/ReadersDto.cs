/*
 * Carries a reader keyed by a Guid Id, with an optional number, a name and a description.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class ReadersDto : EntityDto<Guid>
    {
        public int? readerNumber { get; set; }

        public string readerName { get; set; }

        public string readerDescription { get; set; }
    }
}
