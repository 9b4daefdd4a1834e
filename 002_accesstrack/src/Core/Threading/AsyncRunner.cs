using System;
using System.Threading.Tasks;

namespace access.track.Core.Threading
{
    /// <summary>
    /// Starts a task without awaiting it; a failure goes to onException, or to the exception log.
    /// </summary>
    public static class AsyncRunner
    {
        public static async void Run(Task task, Action<System.Exception> onException = null)
        {
            try
            {
                await task;
            }
            catch (System.Exception ex)
            {
                if (onException != null)
                {
                    onException(ex);
                }
                else
                {
                    access.track.Core.Exception.ExceptionHandler.LogException(ex);
                }
            }
        }
    }
}
