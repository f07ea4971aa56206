using System;
using System.Threading;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Runs a web-service call with no synchronization context. Under Mono, the WCF client called
    /// on a WinForms thread can hand its reply to that same thread while the thread waits for it,
    /// and the call then hangs until it times out.
    /// </summary>
    public static class ServiceCall
    {
        public static T Run<T>(Func<T> call)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public static void Run(Action call)
        {
            Run(() => { call(); return 0; });
        }
    }
}
