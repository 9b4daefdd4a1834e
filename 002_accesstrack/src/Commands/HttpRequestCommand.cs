using System;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.Core.Threading;

namespace access.track.Commands
{
    /// <summary>
    /// A command for a method that calls the server: it runs through WebRequestExecuter, so a
    /// failed request is shown to the user instead of thrown.
    /// </summary>
    public static class HttpRequestCommand
    {
        public static ICommand Create(Func<Task> execute)
        {
            return AsyncCommand.Create(() => WebRequestExecuter.Execute(execute));
        }
    }
}
