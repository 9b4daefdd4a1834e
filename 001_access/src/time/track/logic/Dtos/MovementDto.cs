/*
 * Holds one Moviments row: a single clock event for an employee at a Date, with its type, device,
 * door, direction, zone, position, approval and justification data, export markers and a
 * MovementSource. Many defaults come from Oids constants, and two members, DateWithoutSeconds and
 * IgnoreMove, are NotMapped and exist only in memory.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("Moviments")]
    public class MovementDto 
    {
        [Key]
        public Guid IdMoviments { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Defaults from Oids point a new movement at fixed ids rather than Guid.Empty, so an
        /// unassigned employee, type, device, user, door or direction still holds a non-empty Guid.
        /// </summary>
        public Guid IdEmployee { get; set; } = Oids.idEmployee;

        /// <summary>
        /// Day, Month and Year are separate from Date and start at 0; the caller keeps them
        /// consistent.
        /// </summary>
        public Int32 Day { get; set; } = 0;

        public Int32 Month { get; set; } = 0;

        public Int32 Year { get; set; } = 0;

        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Computed from Date through SharedUtils.IgnoreSeconds on every read, so it follows later
        /// changes to Date and is never stored.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime DateWithoutSeconds => SharedUtils.IgnoreSeconds(Date);

        public Guid MovimentType { get; set; } = Oids.idMovimentsTypeEntryWork;

        public Guid Device { get; set; } = Oids.idDevices;

        public String Photo { get; set; } = String.Empty;

        public Boolean Ignored { get; set; } = false;

        public Boolean ManualyClassified { get; set; } = false;

        public Guid? IdUserJust { get; set; } = default(Guid?);

        public String Justification { get; set; } = String.Empty;

        public Guid IdUser { get; set; } = Oids.idUsers;

        public Guid? IdZones { get; set; } = default(Guid?);

        public String WorkCode { get; set; } = "0";

        public Int32 AprovmentLevel { get; set; } = 1;

        public String JustificationObs { get; set; } = String.Empty;

        public DateTime DateAdd { get; set; } = DateTime.Now;

        public Int32 InsertType { get; set; } = 0;

        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public Boolean IgnoreMove { get; set; } = false;

        /// <summary>
        /// Nullable, yet a new instance holds 0 rather than null, so an unset position reads as 0,
        /// 0.
        /// </summary>
        public Nullable<Double> Latitude { get; set; } = 0;

        public Nullable<Double> Longitude { get; set; } = 0;

        public Int32 AutomaticInOut { get; set; } = 0;

        public Boolean Approved { get; set; } = true;

        public String InfoString { get; set; } = String.Empty;

        public Guid IdDoor { get; set; } = Oids.idDoors;

        public Guid IdMovimentsDirection { get; set; } = Oids.idMovimentsDirectionEntryExit;

        /// <summary>
        /// DoorID and EventType use -1 as their starting value, apart from the 0 of other integer
        /// fields.
        /// </summary>
        public Int32 DoorID { get; set; } = -1;

        public Boolean IsTimeMoviment { get; set; } = true;

        public Boolean IsAccessMoviment { get; set; } = false;

        public Boolean ApprovedBySuperior { get; set; } = true;

        public Int32 EventType { get; set; } = -1;

        public String DescriptionA { get; set; } = String.Empty;

        public String DescriptionB { get; set; } = String.Empty;

        public String DescriptionC { get; set; } = String.Empty;

        public String DescriptionD { get; set; } = String.Empty;

        public String DescriptionE { get; set; } = String.Empty;

        public Boolean IgnoreToBreakTime { get; set; } = false;

        public String StreetName { get; set; } = String.Empty;

        public Boolean SentToEticadata { get; set; } = false;

        public Boolean DriveMovement { get; set; } = false;

        public Boolean Exported { get; set; } = false;

        public Guid IdTaskManagement { get; set; } = Guid.Empty;

        public MovementSource MovementSource { get; set; } = MovementSource.Device;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
