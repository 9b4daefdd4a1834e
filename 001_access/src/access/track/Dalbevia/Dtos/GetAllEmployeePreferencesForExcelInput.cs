/*
 * Holds the same filters as the paged preferences input but has no base class, so it carries no
 * skip count, page size or sort order.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllEmployeePreferencesForExcelInput 
    {
        public string Filter { get; set; }

        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public string ProcessStateTypesdescriptionFilter { get; set; }

    }
}
