/*
 * Wraps a Task-returning delegate as an ICommand whose Execute awaits ExecuteAsync. A private flag
 * blocks overlapping runs, and each change of that flag raises CanExecuteChanged so bound controls
 * can refresh.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace access.track.Core.Threading
{
    /// <summary>
    /// A command that runs a Task-returning method; it cannot execute again while a run is going on.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        private readonly Func<Task> _execute;
        private bool _isExecuting;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<Task> execute)
        {
            _execute = execute;
        }

        public static ICommand Create(Func<Task> execute)
        {
            return new AsyncCommand(execute);
        }

        public bool CanExecute(object parameter) => !_isExecuting;

        public async void Execute(object parameter)
        {
            await ExecuteAsync();
        }

        public async Task ExecuteAsync()
        {
            // A second call during a run returns at once instead of queueing.
            if (_isExecuting)
            {
                return;
            }

            _isExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await _execute();
            }
            finally
            {
                // The finally resets the flag even when _execute throws, so the command becomes
                // usable again while the exception still reaches the awaiting caller.
                _isExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        private void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
