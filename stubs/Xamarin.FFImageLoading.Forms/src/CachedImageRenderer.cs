// Stand-in for Xamarin.FFImageLoading.Forms (Android part): the renderer's Init. Headless, no
// renderer is registered, so there is nothing to set up.
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
