/*
 * Holiday export filters: a free-text Filter, nullable day, month and year ranges, a fixed flag,
 * name and description text, and a City name filter. It carries no paging or sorting.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllHolidaysForExcelInput 
    {
        public string Filter { get; set; }

        /// <summary>
        /// Day, month and year are separate int? ranges rather than one date, so each part can be
        /// bounded alone, for example months 12 to 12 with no year.
        /// </summary>
        public int? MaxdayFilter { get; set; }
        public int? MindayFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        /// <summary>
        /// Non-nullable int, so it is 0 when it is not supplied.
        /// </summary>
        public int fixedFilter { get; set; }

        public string nameFilter { get; set; }
        public string descriptionFilter { get; set; }

        public string CitynameFilter { get; set; }

    }
}
