/*
 * Wraps the team sport classes create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetSportTeamClassesForEditOutput
    {
		public CreateOrEditSportTeamClassesDto SportTeamClasses { get; set; }

    }
}
