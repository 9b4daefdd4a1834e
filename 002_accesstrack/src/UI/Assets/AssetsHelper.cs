namespace access.track.UI.Assets
{
    public static class AssetsHelper
    {
        /// <summary>
        /// Embedded resource name of the profile photo shown until the user's own is loaded.
        /// </summary>
        public const string ProfileImagePlaceholderNamespace = "access.track.UI.Assets.Images.profile_placeholder.png";
    }
}
