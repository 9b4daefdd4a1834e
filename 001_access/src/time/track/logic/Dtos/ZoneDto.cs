/*
 * Defines zone records with an active flag, a daily time window, and radius and coordinates held
 * as text. Two child row types reference a zone through IdZones: geofence shapes and links from a
 * zone to a task. Each keyed class gets a new Guid per instance and stamps CreatedAt with local
 * construction time. ColorDto is a plain value and name pair with no key and no defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Abp.AutoMapper;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Zones")]
    public class ZoneDto
    {
        [Key]
        public Guid IdZones { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = "";
        /// <summary>
        /// DateTime.Parse of a time-only string fills in the current date, so the default window
        /// runs from midnight to 23:59:59 on the day the object is built.
        /// </summary>
        public DateTime StartHour { get; set; } = DateTime.Parse("00:00:00");
        public DateTime EndHour { get; set; } = DateTime.Parse("23:59:59");
        public string Radius { get; set; } = "";
        public string Coordinates { get; set; } = "";
        public bool Active { get; set; } = true;
        /// <summary>
        /// Has no initializer, so it starts as Guid.Empty.
        /// </summary>
        public Guid IdEmployees { get; set; }
        public DateTime? UpdatedAt { get; set; } = null;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? DeletedAt { get; set; } = null;
    }

    [TableName("ZonesGeofences")]
    public class ZoneGeofenceDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdPolygons { get; set; } = Guid.NewGuid();
        public Guid IdZones { get; set; } = Guid.Empty;
        public string Type { get; set; } = "";
        public string Radius { get; set; } = "";
        public string Coordinates { get; set; } = "";
        public DateTime? UpdatedAt { get; set; } = null;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? DeletedAt { get; set; } = null;
    }

    [TableName("ZonesTaskManagement")]
    public class ZoneTaskManagementDto
    {
        [Key]
        public Guid IdZonesTaskManagement { get; set; } = Guid.NewGuid();
        public Guid IdZones { get; set; } = Guid.Empty;
        public Guid IdTaskManagement { get; set; } = Guid.Empty;
        public DateTime? UpdatedAt { get; set; } = null;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? DeletedAt { get; set; } = null;
    }

    public class ColorDto
    {
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
