/*
 * Holds a department's name, description, code and nameFather, all as plain text.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DepartmentDto
    {
        public string name { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string nameFather { get; set; }
    }
}
