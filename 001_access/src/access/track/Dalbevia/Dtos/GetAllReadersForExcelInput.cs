/*
 * Export filters: a text filter, a nullable readerNumber range whose bounds stay null when
 * omitted, and two string filters.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllReadersForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxreaderNumberFilter { get; set; }
		public int? MinreaderNumberFilter { get; set; }

		public string readerNameFilter { get; set; }

		public string readerDescriptionFilter { get; set; }

    }
}
