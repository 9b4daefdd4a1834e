namespace access.track.Enums
{
    /// <summary>
    /// The device class a page lays itself out for.
    /// </summary>
    public enum MobileStatus
    {
        PhoneSmall,
        TabletXLarge
    }
}
