namespace access.track.Models.Common
{
    /// <summary>
    /// The answer of api/TokenAuth/GetTimeTrackMobileAppVersion; nothing is read from it yet.
    /// </summary>
    public class UpdateVersion
    {
    }
}
