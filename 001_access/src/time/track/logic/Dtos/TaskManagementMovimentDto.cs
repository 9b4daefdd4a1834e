/*
 * Maps one TaskManagementMoviments row: a CardNumber and a TaskNumber read at a Date, an Ip
 * string, and an int Imported marker. Imported starts at 0.
 */
using time.track.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace time.track.logic.Dtos
{
    [TableName("TaskManagementMoviments")]
    public class TaskManagementMovimentDto
    {
        [Key]
        public Guid IdTaskManagementMoviments { get; set; } = Guid.NewGuid();
        public string CardNumber { get; set; } = "";
        public string TaskNumber { get; set; } = "";
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int Imported { get; set; } = 0;
        public string Ip { get; set; } = "";
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
