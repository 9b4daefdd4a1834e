/*
 * Pairs a VisitorCardRequisitionDto with DevicesType, card profile and visitor display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorCardRequisitionForViewDto
    {
		public VisitorCardRequisitionDto VisitorCardRequisition { get; set; }

		public string DevicesTypename { get; set; }

		public string CardProfilename { get; set; }

		public string Visitorsname { get; set; }

    }
}
