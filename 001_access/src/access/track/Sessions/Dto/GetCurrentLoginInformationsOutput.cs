namespace access.track.Sessions.Dto
{
    /// <summary>
    /// The signed-in user, tenant and application settings.
    /// </summary>
    public class GetCurrentLoginInformationsOutput
    {
        public UserLoginInfoDto User { get; set; }
        public TenantLoginInfoDto Tenant { get; set; }
        public ApplicationInfoDto Application { get; set; }
    }
}
