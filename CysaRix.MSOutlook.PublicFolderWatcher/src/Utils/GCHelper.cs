using System;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    // minimize the norm set
    public sealed class GCHelper
    {
        private GCHelper() { }

        /// <summary>
        /// Throttled: calls that come within 5 seconds of the last one are ignored.
        /// </summary>
        public static void Collect()
        {
            Collect(false);
        }
        /// <summary>
        /// Forced bypasses only the 5-second throttle. The working-set trim still runs at most once
        /// every 15 minutes.
        /// </summary>
        public static void Collect(bool forced)
        {
            lock (typeof(GCHelper))
            {
                TimeSpan diffFromLastUse = DateTime.Now - m_timeLastInvoke;
                TimeSpan diffFromLastWorkingSet = DateTime.Now - m_timeLastWorkingSetChange;

                if (!forced && (diffFromLastUse.TotalSeconds < 5.0d))
                {
                    return;
                }
                // real working set change
                if (diffFromLastWorkingSet.TotalMinutes >= 15.0d)
                {
                    // Passing -1 for both sizes asks Windows to trim the process working set.
                    // Pages come back on demand.
                    NativeMethods.SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                    if (CysaRix.MSOutlook.PublicFolderWatcher.Connect.Config.MemoryLogging)
                        Logger.Log("Working Set Minimized.");
                    m_timeLastWorkingSetChange = DateTime.Now;
                }

                DateTime start = DateTime.Now;
                // GetTotalMemory(true) forces a collection after finalizers have run. For example,
                // 3,145,728 bytes before and 2,097,152 after logs 1024 KBytes freed. The
                // difference can be negative.
                long memoryInUseBefore = GC.GetTotalMemory(false);
                GC.WaitForPendingFinalizers();
                long memoryInUseAfter = GC.GetTotalMemory(true);
                DateTime end = DateTime.Now;

                long freedBytes = memoryInUseBefore - memoryInUseAfter;
                TimeSpan diff = end - start;

                if (CysaRix.MSOutlook.PublicFolderWatcher.Connect.Config.MemoryLogging)
                {
                    if (diff.TotalSeconds > 0.001f || freedBytes > 0)
                        Logger.Log("Garbage Collected. Time spent: {0} sec, Memore freed: {1} KBytes", diff.TotalSeconds, (float)freedBytes / 1024);
                }

                m_timeLastInvoke = DateTime.Now;
            }
        }

        /// <summary>
        /// Starts at load time, so an unforced call in the first 5 seconds does nothing.
        /// </summary>
        private static DateTime m_timeLastInvoke = DateTime.Now;
        /// <summary>
        /// MinValue makes the first call that passes the throttle trim the working set immediately.
        /// </summary>
        private static DateTime m_timeLastWorkingSetChange = DateTime.MinValue;

    }
}
