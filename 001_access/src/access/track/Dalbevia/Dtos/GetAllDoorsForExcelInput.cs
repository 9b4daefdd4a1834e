/*
 * Holds unpaged door filters. It has nullable Guid keys for door type, reader, relay, deny relay,
 * device and movement type, and an optional release-time range. activeFilter is an int that is 0
 * when omitted. String filters named after related records' name fields, including a second
 * relay-name filter, complete the set.
 */
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorsForExcelInput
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
