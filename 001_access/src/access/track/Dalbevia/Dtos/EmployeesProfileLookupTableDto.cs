/*
 * Pairs a profile's Id, held as a string, with its display text.
 */
namespace access.track.Dalbevia.Dtos
{
	public class EmployeesProfileLookupTableDto
	{
		public string Id { get; set; }

		public string DisplayName { get; set; }
	}
}
