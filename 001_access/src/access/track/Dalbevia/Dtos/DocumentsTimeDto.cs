/*
 * Holds a document record with every field as a string, including its ids and timestamps.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DocumentsTimeDto
    {
        public string idDocuments { get; set; }
        public string documentType { get; set; }
        public string idDocumentsType { get; set; }
        public string idEmployee { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string path { get; set; }
        /// <summary>
        /// createdAt, deletedAt, updatedAt and expirationDate are text, so empty or malformed dates
        /// are not rejected by this type.
        /// </summary>
        public string createdAt { get; set; }
        public string deletedAt { get; set; }
        public string updatedAt { get; set; }
        public string expirationDate { get; set; }
    }
}
