/*
 * Holds unpaged DoorMovimentType filters on its name and description text.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorMovimentTypeForExcelInput
    {
		public string Filter { get; set; }

		public string nameDoorMovimentTypeFilter { get; set; }

		public string descriptionDoorMovimentTypeFilter { get; set; }

    }
}
