// Stand-in for ZXing.Net.Mobile.Forms (Android part): Platform.Init. Headless, no scanner view
// renderer is registered, so there is nothing to set up.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
