using System;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Estimates how long a running task has left from when it started.
    /// </summary>
    public static class TimingUtils
    {
        private static DateTime started = DateTime.Now;

        public static void StartTiming()
        {
            started = DateTime.Now;
        }

        /// <summary>
        /// "Approximately m:ss remaining." for done of total steps at the pace so far.
        /// </summary>
        public static string GetETAText(int done, int total)
        {
            if (done <= 0)
                return "Estimating time remaining...";
            TimeSpan left = TimeSpan.FromTicks((DateTime.Now - started).Ticks / done * Math.Max(0, total - done));
            return String.Format("Approximately {0}:{1:00} remaining.", (int)left.TotalMinutes, left.Seconds);
        }
    }
}
