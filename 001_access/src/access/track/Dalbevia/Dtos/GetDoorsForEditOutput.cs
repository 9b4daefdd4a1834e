/*
 * Returns the doors edit DTO with display strings for DoorMovimentType, DoorType, Readers and
 * Devices. It also holds two relay names, RelayrelayName and RelayrelayName2.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorsForEditOutput
    {
		public CreateOrEditDoorsDto Doors { get; set; }

		public string DoorMovimentTypenameDoorMovimentType { get; set; }

		public string DoorTypetypeName { get; set; }

		public string RelayrelayName { get; set; }

		public string ReadersreaderName { get; set; }

		public string Devicesname { get; set; }

		public string RelayrelayName2 { get; set; }

    }
}
