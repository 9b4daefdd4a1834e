/*
 * Pairs a DoorsDto with display strings for DoorMovimentType, DoorType, reader and device, plus
 * two relay names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorsForViewDto
    {
		public DoorsDto Doors { get; set; }

		public string DoorMovimentTypenameDoorMovimentType { get; set; }

		public string DoorTypetypeName { get; set; }

		public string RelayrelayName { get; set; }

		public string ReadersreaderName { get; set; }

		public string Devicesname { get; set; }

		public string RelayrelayName2 { get; set; }

    }
}
