/*
 * Wraps a SportClassesDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetSportClassesForViewDto
    {
        public SportClassesDto SportClasses { get; set; }
    }
}
