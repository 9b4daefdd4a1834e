/*
 * Wraps a SportTeamClassesDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetSportTeamClassesForViewDto
    {
        public SportTeamClassesDto SportTeamClasses { get; set; }
    }
}
