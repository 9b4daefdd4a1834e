/*
 * An absence as the app sends it: text ids, two approval flags and a start and end; nothing here
 * checks that endDate is after startDate.
 */
using System;

namespace access.track.Models.Common
{
    /// <summary>
    /// An absence sent for approval or removal.
    /// </summary>
    public class AbsencesModel
    {
        public string idAbsences { get; set; }
        public string idEmployees { get; set; }
        public string idReasons { get; set; }
        public bool automaticApproval { get; set; }
        public bool approved { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
    }
}
