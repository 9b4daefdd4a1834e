using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    /// <summary>
    /// Read side of the matching CreateOrEdit DTO; no member is read by the app.
    /// </summary>
    public class CountryDto : EntityDto<Guid>
    {
    }
}
