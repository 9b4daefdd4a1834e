/*
 * Holds one MaterialRequest row: an employee's description, numeric status, optional option id,
 * size and quantity text, plus an IsNew flag kept only in memory.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MaterialRequest")]
    public class MaterialRequestDto 
    {
        [Key]
        public Guid IdMaterialRequest { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public String Description { get; set; } = "";

        public Int32 Status { get; set; } = 0;

        /// <summary>
        /// Nullable and null by default, unlike the Guid.Empty used for IdEmployees, so "no option"
        /// is a real null.
        /// </summary>
        public Guid? IdMaterialRequestOptions { get; set; }

        public String Size { get; set; } = "";

        public String Quantity { get; set; } = "";

        public DateTime? CreatedAt { get; set; } = DateTime.Now;


        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public Boolean IsNew { get; set; } = false;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
