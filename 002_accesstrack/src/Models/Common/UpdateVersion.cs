namespace access.track.Models.Common
{
    /// <summary>
    /// The answer of api/TokenAuth/GetTimeTrackMobileAppVersion, which the app asks for and reads no field of.
    /// </summary>
    public class UpdateVersion
    {
    }
}
