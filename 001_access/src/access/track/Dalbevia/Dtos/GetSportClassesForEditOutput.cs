/*
 * Wraps the sport classes create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetSportClassesForEditOutput
    {
		public CreateOrEditSportClassesDto SportClasses { get; set; }

    }
}
