/*
 * Carries one door's configuration for a device, with a Guid key and a nullable link to the
 * device.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class DevicesInbioConfigurationsDto : EntityDto<Guid>
    {
        /// <summary>
        /// Door number, durations and modes are all strings, so numeric values arrive as text and
        /// are not range-checked here.
        /// </summary>
        public string doorNumber { get; set; }

        public string doorName { get; set; }

        public string lockOpenDuration { get; set; }

        public string punchInterval { get; set; }

        public string sensorType { get; set; }

        public string statusDelay { get; set; }

        public string closeReverseLock { get; set; }

        public string verifyMode { get; set; }

        public string duressPassword { get; set; }

        public string emergencyPassword { get; set; }

        public int? entryOrExit { get; set; }

        public Guid integrationDevice { get; set; }

        public Guid? idDevices { get; set; }

    }
}
