/*
 * One movement recorded on the phone. All members are plain properties with no checks, so a null
 * IdEmployee list or empty coordinates pass through unchanged.
 */
using System;
using System.Collections.Generic;

namespace time.track.utils.Models
{
    /// <summary>
    /// A movement recorded on the phone for one or more employees; kept offline until Sended.
    /// </summary>
    public class AddMovementMobileRequest
    {
        public DateTime Date { get; set; }
        public Guid IdUser { get; set; }
        /// <summary>
        /// One request covers several employees; Date, MovType and the coordinates apply to each of
        /// them.
        /// </summary>
        public List<Guid> IdEmployee { get; set; }
        public Guid MovType { get; set; }
        public string Justification { get; set; }
        public string WorkCode { get; set; }
        /// <summary>
        /// Coordinates are kept as text, so their format is whatever the sender wrote.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string DescriptionA { get; set; }
        public string DescriptionB { get; set; }
        public string DescriptionC { get; set; }
        public string DescriptionD { get; set; }
        public string DescriptionE { get; set; }
        public string Client { get; set; }
        public bool ManualyClassified { get; set; }
        public bool Offline { get; set; }
        public bool DriveMovement { get; set; }
        /// <summary>
        /// A plain flag: nothing here sets it.
        /// </summary>
        public bool Sended { get; set; }
        public string ReasonNotAccepted { get; set; }
    }
}
