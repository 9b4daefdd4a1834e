/*
 * Records that one employee has another as superior at a numeric level, for a set of request kinds
 * held as a digit string. The request kinds are also rendered as Portuguese labels for display.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeeSuperior")]
    public class EmployeeSuperiorDto
    {
        /// <summary>
        /// Not persisted. It replaces every digit 0 to 3 in TypeOfLevel with its label, so "0;3"
        /// becomes "Ausências;Despesas", and other characters pass through unchanged.
        /// </summary>
        [NotMapped]
        public string TypeOfLevelString
        {
            get
            {
                return TypeOfLevel.Replace("0", "Ausências").Replace("1", "Férias").Replace("2", "Movimentos").Replace("3", "Despesas");
            }
        }

        [Key]
        public System.Guid IdEmployeeSuperior { get; set; } = Guid.NewGuid();
        public System.Guid IdEmployees { get; set; } = Guid.Empty;
        public System.Guid IdEmployeesSuperior { get; set; } = Guid.Empty;
        public int Level { get; set; } = 0;
        /// <summary>
        /// Empty by default, which makes TypeOfLevelString empty too; null here would make the
        /// Replace chain throw.
        /// </summary>
        public string TypeOfLevel { get; set; } = "";
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }

}
