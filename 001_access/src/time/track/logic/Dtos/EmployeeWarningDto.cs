/*
 * Links an employee to a warning, with an active flag stored as an int (starting at 1) and a read
 * state kept as a bool plus an optional read time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("EmployeeWarnings")]
    public class EmployeeWarningDto
    {
        [Key]
        public System.Guid IdEmployeeWarnings { get; set; } = Guid.NewGuid();
        public System.Guid IdEmployees { get; set; } = Guid.NewGuid();
        public System.Guid IdWarnings { get; set; } = Guid.NewGuid();
        public int Active { get; set; } = 1;
        /// <summary>
        /// Readed and DateReaded are set independently; nothing here keeps them in step.
        /// </summary>
        public bool Readed { get; set; } = false;
        /// <summary>
        /// DebuggerBrowsable Never hides this backing field in the debugger so only DateReaded
        /// shows; the property just passes values through.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateReaded = null;
        public System.DateTime? DateReaded { get => _DateReaded; set => _DateReaded = value; }
        public System.DateTime? CreatedAt { get; set; } = DateTime.Now;
        public System.DateTime? UpdatedAt { get; set; }
        public System.DateTime? DeletedAt { get; set; }
    }
}
