using System;

namespace access.track.Core.Exception
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Writes the exception, and each inner exception of an AggregateException, to the error output.
        /// </summary>
        public static void LogException(System.Exception ex)
        {
            if (ex is AggregateException aggregate)
            {
                foreach (var inner in aggregate.Flatten().InnerExceptions)
                {
                    Console.Error.WriteLine(inner);
                }
                return;
            }

            Console.Error.WriteLine(ex);
        }
    }
}
