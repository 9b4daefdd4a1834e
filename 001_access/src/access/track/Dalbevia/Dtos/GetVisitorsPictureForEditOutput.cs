/*
 * Pairs the visitors picture edit DTO with a Visitorsname display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsPictureForEditOutput
    {
		public CreateOrEditVisitorsPictureDto VisitorsPicture { get; set; }

		public string Visitorsname { get; set; }

    }
}
