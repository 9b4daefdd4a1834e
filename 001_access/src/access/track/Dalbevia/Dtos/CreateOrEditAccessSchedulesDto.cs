using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    /// <summary>
    /// Access schedule input; no member is read by the app.
    /// </summary>
    public class CreateOrEditAccessSchedulesDto : EntityDto<Guid?>
    {
    }
}
