/*
 * ABP application service listing time zones in two shapes: name/value pairs wrapped in a
 * ListResultDto and combobox items, each driven by its own input DTO.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Dependency;
using access.track.Timing.Dto;

namespace access.track.Timing
{
    public interface ITimingAppService : IApplicationService, ITransientDependency
    {
        Task<ListResultDto<NameValueDto>> GetTimezones(GetTimezonesInput input);
        Task<List<ComboboxItemDto>> GetTimezoneComboboxItems(GetTimezoneComboboxItemsInput input);
    }
}
