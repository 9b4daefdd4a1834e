/*
 * Gives callers an instance method, CallInit, that does nothing but forward to the static XCT.Init
 * call.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    /// <summary>
    /// Initializes the CommunityToolkit.
    /// </summary>
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
