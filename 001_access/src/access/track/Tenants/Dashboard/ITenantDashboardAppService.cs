/*
 * Tenant dashboard queries, each returning its own output DTO. Only GetDashboardData and
 * GetSalesSummary take input, and all eight members are synchronous, unlike the Task-returning
 * service contracts beside them.
 */
using Abp.Application.Services;
using Abp.Dependency;
using access.track.Tenants.Dashboard.Dto;

namespace access.track.Tenants.Dashboard
{
    public interface ITenantDashboardAppService : IApplicationService, ITransientDependency
    {
        GetMemberActivityOutput GetMemberActivity();

        GetDashboardDataOutput GetDashboardData(GetDashboardDataInput input);

        GetDailySalesOutput GetDailySales();

        GetProfitShareOutput GetProfitShare();

        GetSalesSummaryOutput GetSalesSummary(GetSalesSummaryInput input);

        GetTopStatsOutput GetTopStats();

        GetRegionalStatsOutput GetRegionalStats();

        GetGeneralStatsOutput GetGeneralStats();
    }
}
