/*
 * Carries the server's version and the app's switches; fields the answer leaves out keep the type
 * defaults, which are null, false or zero.
 */
using System;

namespace access.track.Sessions.Dto
{
    /// <summary>
    /// The application's version and the modes and settings the app runs with.
    /// </summary>
    public class ApplicationInfoDto
    {
        public string Version { get; set; }
        public DateTime ReleaseDate { get; set; }
        /// <summary>
        /// Each of these flags stays false unless the answer sets it.
        /// </summary>
        public bool TaskManagementMode { get; set; }
        public bool CanteenMode { get; set; }
        public bool IsDarkTheme { get; set; }
        public bool AllowMultipleSelect { get; set; }
        public bool RequiredObservationOnMobile { get; set; }
        public string TaskManagementAdminPin { get; set; }
        public double InactivityTimeOut { get; set; }
        public bool ConvertCard { get; set; }
        /// <summary>
        /// An int, unlike the text-typed ids elsewhere.
        /// </summary>
        public int MovimentStoreKey { get; set; }
    }
}
