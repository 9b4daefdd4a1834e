/*
 * Records one approver's decision on an expense at a given approval level, with comments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [TableName("ExpenseApprovals")]
    public class ExpenseApprovalDto
    {
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdExpenses { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        /// <summary>
        /// False both for a refusal and for a freshly built record, so this flag alone can't tell
        /// an undecided approval from a refused one.
        /// </summary>
        public bool ApprovalStatus { get; set; } = false;
        /// <summary>
        /// Defaults to local time at construction, not at the moment the decision is made.
        /// </summary>
        public DateTime ApprovalDate { get; set; } = DateTime.Now;
        public int ApprovalLevel { get; set; } = 0;
        public String Comments { get; set; } = String.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
