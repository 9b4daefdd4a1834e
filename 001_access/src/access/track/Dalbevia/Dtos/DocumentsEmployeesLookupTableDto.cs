/*
 * Pairs a string Id with a display name for employee lookups in documents.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DocumentsEmployeesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
