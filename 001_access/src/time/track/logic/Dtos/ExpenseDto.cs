/*
 * Holds an expense request by an employee for a given expense type. It carries requested and
 * approved amounts, an int status and approval level, a paid flag, and the request and expected
 * payment dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("Expenses")]
    public class ExpenseDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid IdExpenseTypes { get; set; } = Guid.Empty;
        public int Status { get; set; } = 0;
        public String Description { get; set; } = String.Empty;
        /// <summary>
        /// The requested and approved values use private backing fields that only pass values
        /// through; both start at zero.
        /// </summary>
        private decimal _RequestedValue = 0;
        public decimal RequestedValue { get => _RequestedValue; set => _RequestedValue = value; }
        private decimal _ApprovedValue = 0;
        public decimal ApprovedValue { get => _ApprovedValue; set => _ApprovedValue = value; }
        public int ApprovalLevel { get; set; } = 0;
        public Boolean Paid { get; set; } = false;
        /// <summary>
        /// Has no initializer, so it holds default(DateTime), which is DateTime.MinValue, until
        /// assigned.
        /// </summary>
        public DateTime RequestDate { get; set; }
        public DateTime? ExpectedPaymentDate { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// Not mapped. Unlike the other flags it has no initializer and starts false by the
        /// language default.
        /// </summary>
        [NotMapped]
        public Boolean IsNew { get; set; }

    }
}
