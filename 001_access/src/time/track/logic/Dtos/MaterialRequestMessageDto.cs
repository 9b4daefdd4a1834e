/*
 * Holds one MaterialRequestMessages row: a text message by an employee id on a material request
 * id, plus an IsNew flag that NotMapped keeps out of storage.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MaterialRequestMessages")]
    public class MaterialRequestMessageDto 
    {
        [Key]
        public Guid IdMaterialRequestMessages { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Both ids start as Guid.Empty until assigned.
        /// </summary>
        public Guid IdMaterialRequest { get; set; } = Guid.Empty;

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public String Message { get; set; } = "";

        public DateTime? CreatedAt { get; set; } = DateTime.Now;


        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public Boolean IsNew { get; set; } = false;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
