/*
 * Export filters: a text filter, a nullable pType range, and a non-nullable int flag that reads 0
 * when omitted.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllProcessStateTypesForExcelInput
    {
		public string Filter { get; set; }

		public string descriptionFilter { get; set; }

		public int? MaxpTypeFilter { get; set; }
		public int? MinpTypeFilter { get; set; }

		public int finalFilter { get; set; }

    }
}
