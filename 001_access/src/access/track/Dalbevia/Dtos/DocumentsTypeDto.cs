/*
 * Holds a document type's id and name, both as strings.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DocumentsTypeDto
    {
        public string id { get; set; }

        public string name { get; set; }
    }
}
