namespace access.track.MultiTenancy.Dto
{
    /// <summary>
    /// Tenant data that the models of Models.Tenants derive from or map to.
    /// </summary>
    public class TenantListDto
    {
    }
}
