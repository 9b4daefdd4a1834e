/*
 * Holds one MailBox row: a message of a given TypeMailBox tied to an employee id and a superior
 * employee id, with its occurrence date and a read marker.
 */
using time.track.Attributes;
using time.track.utils.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace time.track.logic.Dtos
{
    [TableName("MailBox")]
    public class MailBoxDto 
    {
        [Key]
        public Guid IdMailBox { get; set; } = Guid.NewGuid();

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public Guid IdEmployeesSuperior { get; set; } = Guid.Empty;

        public String TypeMailBox { get; set; } = "";

        public DateTime OccurrenceDate { get; set; } = SharedUtils.GetMinimunDate();

        public String Message { get; set; } = "";

        /// <summary>
        /// An Int32, not a Boolean; a new message starts at 0.
        /// </summary>
        public Int32 Readed { get; set; } = 0;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        }
    }
