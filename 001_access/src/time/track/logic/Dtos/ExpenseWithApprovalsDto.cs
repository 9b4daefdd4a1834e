namespace time.track.logic.Dtos
{
    /// <summary>
    /// An expense as the expense list shows it: the expense with its employee's and type's names.
    /// </summary>
    public class ExpenseWithApprovalsDto : ExpenseDto
    {
        public string EmployeeName { get; set; }
        public string ExpenseTypeName { get; set; }
    }
}
