/*
 * Carries a group keyed by a Guid Id, with its texts and enable flag. The daily and weekly entry
 * counts are nullable, so null (no value given) is distinct from 0.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GroupsDto : EntityDto<Guid>
    {

        public string name { get; set; }

        public string code { get; set; }

        public string bases { get; set; }

        public string description { get; set; }

        public bool enable { get; set; }

        public int? daillyEntries { get; set; }

        public int? weekEntries { get; set; }

    }
}
