/*
 * Holds the same Inbio door-configuration filters as the Excel input, field for field. Sorting,
 * SkipCount and MaxResultCount are inherited from PagedAndSortedResultRequestDto. Durations,
 * intervals and delays arrive as strings, so this type does no numeric check on them. Only the
 * entryOrExit range is numeric, and either of its bounds may be null.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesInbioConfigurationsInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string doorNumberFilter { get; set; }

		public string doorNameFilter { get; set; }

		public string lockOpenDurationFilter { get; set; }

		public string punchIntervalFilter { get; set; }

		public string sensorTypeFilter { get; set; }

		public string statusDelayFilter { get; set; }

		public string closeReverseLockFilter { get; set; }

		public string verifyModeFilter { get; set; }

		public string duressPasswordFilter { get; set; }

		public string emergencyPasswordFilter { get; set; }

		public int? MaxentryOrExitFilter { get; set; }
		public int? MinentryOrExitFilter { get; set; }

		public Guid? integrationDeviceFilter { get; set; }

		 public string DevicesnameFilter { get; set; }

    }
}
