/*
 * Request object that adds filter fields to ABP's paging and sorting inputs: a free-text Filter,
 * an optional number range, and two text filters.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorTypeInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either end of the range can be left unset without using 0
        /// as a marker.
        /// </summary>
        public int? MaxnumberFilter { get; set; }
        public int? MinnumberFilter { get; set; }

        public string typeNameFilter { get; set; }
        public string typeDescriptionFilter { get; set; }


    }
}
