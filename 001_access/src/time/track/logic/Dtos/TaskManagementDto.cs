/*
 * Maps one TaskManagement row, the widest record here. It holds task codes, a barcode, and links
 * to a profile, cost center, employee, parent, machine and unit. It also has employee limits, an
 * index type and value, document reference strings, an icon and status flags. Every non-nullable
 * property has a non-null default, so a new instance is complete before any field is set.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagement")]
    public class TaskManagementDto
    {
        [Key]
        public Guid IdTaskManagement { get; set; } = Guid.NewGuid();
        public Guid IdTaskManagementProfile { get; set; } = Guid.Empty;
        /// <summary>
        /// This is the only link here whose default is a fixed Guid rather than Guid.Empty. A task
        /// built without choosing a cost center therefore carries that fixed id.
        /// </summary>
        public Guid IdCostCenter { get; set; } = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf32");
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public string Code { get; set; } = "";
        public string CodeAuxiliar { get; set; } = "";
        public string Name { get; set; } = "";
        /// <summary>
        /// Active is an int, not a bool like the flags further down, and starts at 0.
        /// </summary>
        public int Active { get; set; } = 0;
        public string BarcodeNumber { get; set; } = "";
        public Guid IdParent { get; set; } = Guid.Empty;
        public Guid IdMachine { get; set; } = Guid.Empty;
        public Guid IdTaskManagementUnits { get; set; } = Guid.Empty;
        public int MinNumberEmployees { get; set; } = 0;
        public int MaxNumberEmployees { get; set; } = 0;
        public int TaskManagementIndexType { get; set; } = 0;
        public float TaskManagementIndexValue { get; set; } = 0;
        public string NameDevice { get; set; } = "";
        public string Observations { get; set; } = "";
        /// <summary>
        /// ExpectedHours is a DateTime, not a TimeSpan. On each construction it is parsed with the
        /// current culture to midnight of 2000-01-01.
        /// </summary>
        public DateTime ExpectedHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public string Card { get; set; } = "";
        public string CodSeccao { get; set; } = "";
        public string CodExercicio { get; set; } = "";
        public string NumDoc { get; set; } = "";
        public string TipoDoc { get; set; } = "";
        public string CodSeccaoEncomenda { get; set; } = "";
        public string CodExercicioEncomenda { get; set; } = "";
        public string NumDocEncomenda { get; set; } = "";
        public string TipoDocEncomenda { get; set; } = "";
        public bool SendedEticadata { get; set; } = false;
        public string IconName { get; set; } = "";
        /// <summary>
        /// IconBytes starts as an empty array rather than null, so a new instance can report a
        /// Length of 0 without a null check.
        /// </summary>
        public byte[] IconBytes { get; set; } = new byte[0];
        public bool OnPause { get; set; } = false;
        public bool ClosedOnSgm { get; set; } = false;
        public bool IgnoreToSgm { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
