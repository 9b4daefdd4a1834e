/*
 * Holds unpaged filters for Inbio door configurations. Most settings are string filters, including
 * numeric-sounding ones such as lockOpenDuration and punchInterval. entryOrExit gets a nullable
 * int range and integrationDevice a nullable Guid, with DevicesnameFilter as a separate string.
 */
using Microsoft.AspNetCore.Http;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesInbioConfigurationsForExcelInput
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
