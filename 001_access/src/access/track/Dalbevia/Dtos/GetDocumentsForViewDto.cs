/*
 * Pairs a DocumentsDto with an Employeesname display string for viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDocumentsForViewDto
    {
		public DocumentsDto Documents { get; set; }

		public string Employeesname { get; set; }

    }
}
