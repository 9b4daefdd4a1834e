/*
 * Holds the device filters of the Excel input, field for field, plus Sorting, SkipCount and
 * MaxResultCount inherited from ABP's PagedAndSortedResultRequestDto. Text columns get string
 * filters, flag-like columns plain ints, numeric and date columns nullable Max/Min pairs, and
 * linked records nullable Guids. Any change to one list of filters should be matched in the Excel
 * input to keep the two aligned.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string locationFilter { get; set; }

		/// <summary>
		/// Int flag filters such as this one are 0 when the caller omits them, because int is not
		/// nullable. Any other value passes through unchecked.
		/// </summary>
		public int ethernetFilter { get; set; }

		public int? MaxpasswordFilter { get; set; }
		public int? MinpasswordFilter { get; set; }

		public string ipAddressFilter { get; set; }

		/// <summary>
		/// Max/Min pairs are independent nullable bounds; for example, MaxportFilter = 9000 with
		/// MinportFilter null sets only an upper limit.
		/// </summary>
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
		/// Nullable Guid filters for linked records stay null when no key is supplied.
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
		/// Double rather than int, so bounds such as 1.5 keep their fraction.
		/// </summary>
		public double? MaxentryValueFilter { get; set; }
		public double? MinentryValueFilter { get; set; }

		public int importPalmFilter { get; set; }

		public int deleteMovimentsAfterImportFilter { get; set; }

		/// <summary>
		/// Nullable DateTime bounds; either side of the last-communication range may be omitted.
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
		 /// Separate string from nameFilter; it is null unless set.
		 /// </summary>
		 public string DevicesTypenameFilter { get; set; }

    }
}
