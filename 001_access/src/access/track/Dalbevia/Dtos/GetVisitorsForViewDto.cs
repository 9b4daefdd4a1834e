/*
 * Pairs a VisitorsDto with the document name, the VisitorCardRequisition cardNumber and the card
 * profile name.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsForViewDto
    {
		public VisitorsDto Visitors { get; set; }

		public string Documentsname { get; set; }

		public string VisitorCardRequisitioncardNumber { get; set; }

		public string CardProfilename { get; set; }

    }
}
