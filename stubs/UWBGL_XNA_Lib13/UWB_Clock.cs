// Stand-in for UWBGL_XNA_Lib13's UWB_Clock, which no registry serves.
using System.Diagnostics;

namespace UWBGL_XNA_Lib13
{
    public class UWB_Clock
    {
        private Stopwatch mWatch = Stopwatch.StartNew();

        // Seconds since the previous call, or since the clock was made for the first call.
        public float getSecondsElapsed()
        {
            float seconds = (float)mWatch.Elapsed.TotalSeconds;
            mWatch.Restart();
            return seconds;
        }
    }
}
