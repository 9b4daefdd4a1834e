/*
 * Sales summary periods start at 1, so default value 0 names no period.
 */
namespace access.track.Tenants.Dashboard.Dto
{
    public enum SalesSummaryDatePeriod
    {
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
    }
}
