/*
 * Export filters: a text filter, a nullable relayNumber range whose bounds stay null when omitted,
 * and two string filters.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllRelayForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxrelayNumberFilter { get; set; }
		public int? MinrelayNumberFilter { get; set; }

		public string relayNameFilter { get; set; }

		public string relayDescriptionFilter { get; set; }

    }
}
