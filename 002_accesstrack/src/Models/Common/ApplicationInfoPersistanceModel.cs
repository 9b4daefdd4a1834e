/*
 * Holds application settings in flat, settable properties. The two Abp.AutoMapper attributes
 * register mappings to and from ApplicationInfoDto, so values carry across wherever property names
 * match.
 */
using System;
using Abp.AutoMapper;
using access.track.Sessions.Dto;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(ApplicationInfoDto))]
    [AutoMapTo(typeof(ApplicationInfoDto))]
    public class ApplicationInfoPersistanceModel
    {
        public string Version { get; set; }

        public bool TaskManagementMode { get; set; }

        public bool CanteenMode { get; set; }
        public bool IsDarkTheme { get; set; }
        /// <summary>
        /// These initializers set false, which is already the bool default, so the flags read false
        /// until something assigns or maps a value.
        /// </summary>
        public bool AllowMultipleSelect { get; set; } = false;
        public bool RequiredObservationOnMobile { get; set; } = false;
        public string TaskManagementAdminPin { get; set; }
        public double InactivityTimeOut { get; set; }
        public bool ConvertCard { get; set; } = false;
        public int MovimentStoreKey { get; set; }
        public DateTime ReleaseDate { get; set; }
    }
}
