/*
 * Pairs a nationality's Id, held as a string, with its display text.
 */
namespace access.track.Dalbevia.Dtos
{
	public class EmployeesNationalityLookupTableDto
	{
		public string Id { get; set; }

		public string DisplayName { get; set; }
	}
}
