// Stand-in for Xam.Plugins.Forms.ImageCircle (Android part): the renderer's Init. Headless, no
// renderer is registered, so there is nothing to set up.
namespace ImageCircle.Forms.Plugin.Droid
{
    public class ImageCircleRenderer
    {
        public static void Init()
        {
        }
    }
}
