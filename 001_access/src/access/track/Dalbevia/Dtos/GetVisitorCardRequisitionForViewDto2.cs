/*
 * Same fields as GetVisitorCardRequisitionForViewDto, plus Visitorsnumber and Visitorscompany.
 * This lets a single row show the visitor's number and company next to the names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetVisitorCardRequisitionForViewDto2
    {
		public VisitorCardRequisitionDto VisitorCardRequisition { get; set; }

		public string DevicesTypename { get; set; }

		public string CardProfilename { get; set; }

		public string Visitorsname { get; set; }

        public string Visitorsnumber { get; set; }

        public string Visitorscompany { get; set; }

    }
}
