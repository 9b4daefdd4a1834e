/*
 * Holds unpaged access-schedule filters. These are free-text filters, an int enable flag that is 0
 * when omitted, and nullable min/max bounds on start and stop times, so either end can be left
 * open.
 */
using System;


namespace access.track.Dalbevia.Dtos
{
	public class GetAllAccessSchedulesForExcelInput
	{
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public int enableFilter { get; set; }

		public DateTime? MaxstartFilter { get; set; }
		public DateTime? MinstartFilter { get; set; }

		public DateTime? MaxstopFilter { get; set; }
		public DateTime? MinstopFilter { get; set; }
    }
}
