/*
 * Holds unpaged device filters, one per device setting. Text columns get string filters, flag-like
 * columns get plain int filters, numeric and date columns get nullable Max/Min pairs, and linked
 * records get nullable Guid filters. Each int flag filter is 0 and each nullable or string field
 * is null when the caller omits it.
 */
using Microsoft.AspNetCore.Http;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string locationFilter { get; set; }

		/// <summary>
		/// Flag filters like this one are int rather than bool, so they can carry more than two
		/// values; this type does not restrict which values are sent.
		/// </summary>
		public int ethernetFilter { get; set; }

		/// <summary>
		/// Each Max/Min pair bounds one column and both sides are nullable, so a caller may set
		/// only one; for example, MinportFilter = 1000 with MaxportFilter left null gives a lower
		/// bound alone.
		/// </summary>
		public int? MaxpasswordFilter { get; set; }
		public int? MinpasswordFilter { get; set; }

		public string ipAddressFilter { get; set; }

		public int? MaxportFilter { get; set; }
		public int? MinportFilter { get; set; }

		public int? MaxportNumberFilter { get; set; }
		public int? MinportNumberFilter { get; set; }

		public int? MaxbaundRateFilter { get; set; }
		public int? MinbaundRateFilter { get; set; }

		public int enableFilter { get; set; }

		public int? MaxnumberFilter { get; set; }
		public int? MinnumberFilter { get; set; }

		public int isGPRSFilter { get; set; }

		public int? MaxgprsPortFilter { get; set; }
		public int? MingprsPortFilter { get; set; }

		public int importFingerPrintsFilter { get; set; }

		public int? MaxtimerIntervalFilter { get; set; }
		public int? MintimerIntervalFilter { get; set; }

		public string serialNumberFilter { get; set; }

		public string codeFilter { get; set; }

		public int? MaxenrollNumberFilter { get; set; }
		public int? MinenrollNumberFilter { get; set; }

		public int? MaxversionFingerPrintFilter { get; set; }
		public int? MinversionFingerPrintFilter { get; set; }

		public int? MaxdeviceTimeZoneFilter { get; set; }
		public int? MindeviceTimeZoneFilter { get; set; }

		public string communicationLoginFilter { get; set; }

		public string communicationPasswordFilter { get; set; }

		public int importFacesFilter { get; set; }

		public string adressFilter { get; set; }

		public int? MaxintervalFilter { get; set; }
		public int? MinintervalFilter { get; set; }

		public int? MaxattenuatorFilter { get; set; }
		public int? MinattenuatorFilter { get; set; }

		public int bufferModeFilter { get; set; }

		public int? MaxreleaseTimeFilter { get; set; }
		public int? MinreleaseTimeFilter { get; set; }

		/// <summary>
		/// Guid filters like this one are nullable, so null means no key was supplied.
		/// </summary>
		public Guid? idCardTypeFilter { get; set; }

		public int processMovimentFilter { get; set; }

		public int buttonFilter { get; set; }

		public int controlParkingLotFilter { get; set; }

		public int manualClosingFilter { get; set; }

		public int? MaxtimeOpenFilter { get; set; }
		public int? MintimeOpenFilter { get; set; }

		public int? MaxanvizModeFilter { get; set; }
		public int? MinanvizModeFilter { get; set; }
        
		public int? MaxsupremaModeFilter { get; set; }
		public int? MinsupremaModeFilter { get; set; }

		public int isTimeDeviceFilter { get; set; }

		public int isAccessDeviceFilter { get; set; }

		public int isAdmsFilter { get; set; }

		/// <summary>
		/// This pair is double rather than int, so fractional bounds such as 0.5 to 2.5 can be
		/// passed.
		/// </summary>
		public double? MaxentryValueFilter { get; set; }
		public double? MinentryValueFilter { get; set; }

		public int importPalmFilter { get; set; }

		public int deleteMovimentsAfterImportFilter { get; set; }

		/// <summary>
		/// These date bounds are nullable DateTime values, so either end of the range may be left
		/// out.
		/// </summary>
		public DateTime? MaxlastCommunicationFilter { get; set; }
		public DateTime? MinlastCommunicationFilter { get; set; }
        
		public int? MaxantipassbackFilter { get; set; }
		public int? MinantipassbackFilter { get; set; }
        
		public int? MaxinbioEventTriggerFilter { get; set; }
		public int? MininbioEventTriggerFilter { get; set; }
        
		public Guid? idCostCenterFilter { get; set; }

		public int isIntegratedFilter { get; set; }

		public int needCardConversionFilter { get; set; }

		public int needSentTwoCardsFilter { get; set; }

		public int? MaxnumberToAddTwoCardsFilter { get; set; }
		public int? MinnumberToAddTwoCardsFilter { get; set; }
        
		public Guid? integrationDeviceFilter { get; set; }

		 /// <summary>
		 /// Separate from nameFilter; both are strings that stay null unless the caller sets them.
		 /// </summary>
		 public string DevicesTypenameFilter { get; set; }

    }
}
