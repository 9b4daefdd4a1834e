/*
 * Export filters: text, a non-nullable int flag that reads 0 when omitted, and a nullable number
 * range.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesForExcelInput
    {
		public string Filter { get; set; }

		public int activeFilter { get; set; }

		public string nameFilter { get; set; }

		public int? MaxnumberFilter { get; set; }
		public int? MinnumberFilter { get; set; }

    }
}
