/*
 * Returns the visitors edit DTO with display strings for the document name, the
 * VisitorCardRequisition cardNumber and the card profile.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorsForEditOutput
    {
		public CreateOrEditVisitorsDto Visitors { get; set; }

		public string Documentsname { get; set; }

		public string VisitorCardRequisitioncardNumber { get; set; }

		public string CardProfilename { get; set; }

    }
}
