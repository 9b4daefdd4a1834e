/*
 * Carries an image name, its raw bytes and an optional visitor Guid for create-or-edit input.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class CreateOrEditVisitorsPictureDto : EntityDto<Guid?>
    {

        public string imageName { get; set; }


        public byte[] imageBytes { get; set; }

        public Guid? VisitorsId { get; set; }

    }
}
