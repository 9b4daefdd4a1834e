/*
 * Shared paging defaults: a 1000 ms search delay and 20 items per page.
 */
namespace access.track.ViewModels.Base
{
    public static class PageDefaults
    {
        public const int SearchDelayMilliseconds = 1000;

        public const int PageSize = 20;
    }

}
