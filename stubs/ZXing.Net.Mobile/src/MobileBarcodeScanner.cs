// Stand-in for ZXing.Net.Mobile (Android part): the scanner's Initialize. The project never
// opens the scanner, so nothing is kept.
namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(global::Android.App.Application app)
        {
        }
    }
}
