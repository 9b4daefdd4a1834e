/*
 * Pairs an EmployeePreferencesDto with a ProcessStateTypesdescription display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeePreferencesForViewDto
    {
		public EmployeePreferencesDto EmployeePreferences { get; set; }

		public string ProcessStateTypesdescription { get; set; }

    }
}
