/*
 * Request object that adds a free-text Filter, day, month and year ranges, a fixed flag, name and
 * description text and a City name filter to ABP's paging and sorting inputs.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllHolidaysInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        /// <summary>
        /// Each date part has its own nullable pair, so a day or month range can be set while the
        /// year stays null.
        /// </summary>
        public int? MaxdayFilter { get; set; }
        public int? MindayFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        /// <summary>
        /// Plain int, so it defaults to 0 when a request leaves it out.
        /// </summary>
        public int fixedFilter { get; set; }

        public string nameFilter { get; set; }
        public string descriptionFilter { get; set; }

        public string CitynameFilter { get; set; }

    }
}
