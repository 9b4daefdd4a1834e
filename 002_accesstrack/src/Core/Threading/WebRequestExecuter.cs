using System;
using System.Threading.Tasks;
using access.track.Core.Exception;
using Acr.UserDialogs;

namespace access.track.Core.Threading
{
    /// <summary>
    /// Runs a call to the server; a failure is logged and shown to the user instead of thrown.
    /// </summary>
    public static class WebRequestExecuter
    {
        public static async Task Execute(Func<Task> func)
        {
            try
            {
                await func();
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.LogException(ex);
                UserDialogs.Instance.Toast(ex.Message);
            }
        }
    }
}
