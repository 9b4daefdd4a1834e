/*
 * Wraps a CreateOrEditAccessSchedulesDto in one property, which is null until assigned.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAccessSchedulesForEditOutput
    {
		public CreateOrEditAccessSchedulesDto AccessSchedules { get; set; }

    }
}
