/*
 * Pairs the documents edit DTO with an Employeesname display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDocumentsForEditOutput
    {
		public CreateOrEditDocumentsDto Documents { get; set; }

		public string Employeesname { get; set; }

    }
}
