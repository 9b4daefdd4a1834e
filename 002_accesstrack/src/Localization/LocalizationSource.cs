namespace access.track.Localization
{
    /// <summary>
    /// Where a text comes from: the app's own resource, or the server's user configuration.
    /// </summary>
    public enum LocalizationSource
    {
        LocalTranslation,
        RemoteTranslation
    }
}
