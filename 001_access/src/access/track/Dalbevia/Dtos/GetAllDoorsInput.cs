/*
 * Holds the door filters of the Excel input, field for field, with Sorting, SkipCount and
 * MaxResultCount inherited from PagedAndSortedResultRequestDto. The Guid filters and release-time
 * bounds are nullable, so null marks them unset. activeFilter is a plain int that is 0 when the
 * caller omits it.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorsInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public Guid? idDoorTypeFilter { get; set; }

		public Guid? idReaderFilter { get; set; }

		public Guid? idRelayFilter { get; set; }

		public Guid? idDevicesFilter { get; set; }

		public int? MaxreleaseTimeFilter { get; set; }
		public int? MinreleaseTimeFilter { get; set; }

		public int activeFilter { get; set; }

		public Guid? idDoorMovimentTypeFilter { get; set; }

		public string doorNameFilter { get; set; }

		public Guid? idRelayDenyFilter { get; set; }

		 public string DoorMovimentTypenameDoorMovimentTypeFilter { get; set; }

		 public string DoorTypetypeNameFilter { get; set; }

		 public string RelayrelayNameFilter { get; set; }

		 public string ReadersreaderNameFilter { get; set; }

		 public string DevicesnameFilter { get; set; }

		 public string RelayrelayName2Filter { get; set; }

    }
}
