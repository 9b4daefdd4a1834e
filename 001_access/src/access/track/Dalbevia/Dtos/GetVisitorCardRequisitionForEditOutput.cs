/*
 * Returns the visitor card requisition edit DTO with DevicesType, card profile and visitor display
 * names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorCardRequisitionForEditOutput
    {
		public CreateOrEditVisitorCardRequisitionDto VisitorCardRequisition { get; set; }

		public string DevicesTypename { get; set; }

		public string CardProfilename { get; set; }

		public string Visitorsname { get; set; }

    }
}
