/*
 * Runs an action until it succeeds or the attempts run out, sleeping between tries and collecting
 * each failure into an AggregateException thrown at the end.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Dallerex.SyncTools.Helpers
{
    public static class RetryHelper
    {
        private static readonly TimeSpan DefaultRetryInterval = TimeSpan.FromMilliseconds(100);
        private const  int DefaultMaxAttempts = 3;

        public static void Run(Action action)
        {
            Run(action, DefaultRetryInterval, DefaultMaxAttempts);
        }

        public static void Run(Action action, TimeSpan retryInterval, int maxAttempts)
        {
            int attempts = 0;
            List<Exception> exceptions = new List<Exception>();

            do
            {
                if (attempts > 0)
                {
                    Thread.Sleep(retryInterval);
                }

                try
                {
                    action.Invoke();
                    return;
                }
                catch (Exception exception)
                {
                    exceptions.Add(exception);
                }
            } 
            while (++attempts < maxAttempts);

            throw new AggregateException(exceptions);
        }
    }
}
