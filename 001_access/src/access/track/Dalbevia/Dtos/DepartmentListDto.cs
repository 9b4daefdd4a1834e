/*
 * Holds just a department name as text for list output.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DepartmentListDto
    {
        public string name { get; set; }
    }
}
