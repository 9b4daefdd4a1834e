namespace access.track.MultiTenancy.Dto
{
    /// <summary>
    /// Tenant data mapped to and from Models.Tenants; no field of it is used yet.
    /// </summary>
    public class TenantListDto
    {
    }
}
