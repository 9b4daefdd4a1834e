// Stand-in for Xamarin.CommunityToolkit: only XCT.Init, which keeps the toolkit's assembly
// loaded; there is nothing to set up.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init()
        {
        }
    }
}
