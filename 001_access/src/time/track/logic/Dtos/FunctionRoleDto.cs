/*
 * Links a function to a role as a join row with its own Guid key and a System flag; both link ids
 * default to new random Guids.
 */
using System;

using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("FunctionsRoles")]
    public class FunctionRoleDto
    {
        [Key]
        public Guid IdFunctionsRoles { get; set; } = Guid.NewGuid();
        public Guid IdFunctions { get; set; } = Guid.NewGuid();
        public Guid IdRoles { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Because this property is named System, it shadows the System namespace inside the class,
        /// so fully qualified names there need global::.
        /// </summary>
        public bool System { get; set; } = false;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

    }
}
