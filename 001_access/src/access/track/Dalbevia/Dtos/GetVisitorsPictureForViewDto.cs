/*
 * Pairs a VisitorsPictureDto with a Visitorsname display string for viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsPictureForViewDto
    {
		public VisitorsPictureDto VisitorsPicture { get; set; }

		public string Visitorsname { get; set; }

    }
}
