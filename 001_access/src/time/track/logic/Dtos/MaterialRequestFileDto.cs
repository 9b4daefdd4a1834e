/*
 * Holds one MaterialRequestFiles row: a file name and its raw bytes attached to a material request
 * id, plus an unmapped IsNew flag.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MaterialRequestFiles")]
    public class MaterialRequestFileDto 
    {
        [Key]
        public Guid IdMaterialRequestFiles { get; set; } = Guid.NewGuid();

        public Guid IdMaterialRequest { get; set; } = Guid.Empty;

        public String FileName { get; set; } = "";

        /// <summary>
        /// Defaults to an empty array, so length checks work without a null test.
        /// </summary>
        public Byte[] FileBytes { get; set; } = new byte[0];

        public DateTime? CreatedAt { get; set; } = DateTime.Now;


        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public Boolean IsNew { get; set; } = false;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
