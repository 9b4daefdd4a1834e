/*
 * Carries one visitor picture keyed by a Guid Id: an image name, the raw image bytes, and an
 * optional visitor link.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class VisitorsPictureDto 
    : EntityDto<Guid>
    {
        public string imageName { get; set; }

        public byte[] imageBytes { get; set; }

        public Guid? VisitorsId { get; set; }
    }
}
