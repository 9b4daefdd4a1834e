/*
 * Maps one TrackingRequests row: a TypeOfTracking on a general id, for one employee but made by
 * another, dated DateRequest. It also has fields for an approval or rejection and for a deletion.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TrackingRequests")]
    public class TrackingRequestDto
    {
        [Key]
        public Guid IdTrackingRequests { get; set; } = Guid.NewGuid();
        public string TypeOfTracking { get; set; } = "";
        public Guid IdGeneral { get; set; } = Guid.Empty;
        public Guid IdEmployeesRequest { get; set; } = Guid.Empty;
        public Guid IdEmployeesWhoMadeTheRequest { get; set; } = Guid.Empty;
        public DateTime DateRequest { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// These outcomes and the ids of the employees who set them are strings, not bools or
        /// Guids, and start empty. Each outcome has its own date, which starts at
        /// SharedUtils.GetMinimunDate().
        /// </summary>
        public string ApprovedRejected { get; set; } = "";
        public string IdEmployeesApprovedRejected { get; set; } = "";
        public DateTime DateApprovedRejected { get; set; } = SharedUtils.GetMinimunDate();
        public string Deleted { get; set; } = "";
        public string IdEmployeesDeleted { get; set; } = "";
        public DateTime DateDeleted { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
