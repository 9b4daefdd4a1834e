/*
 * Chart grouping intervals start at 1, so default value 0 names no interval.
 */
namespace access.track.MultiTenancy.HostDashboard.Dto
{
    public enum ChartDateInterval
    {
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
    }
}
