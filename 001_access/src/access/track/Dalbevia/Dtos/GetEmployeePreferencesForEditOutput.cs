/*
 * Pairs the employee preferences edit DTO with a ProcessStateTypesdescription display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeePreferencesForEditOutput
    {
		public CreateOrEditEmployeePreferencesDto EmployeePreferences { get; set; }

		public string ProcessStateTypesdescription { get; set; }

    }
}
