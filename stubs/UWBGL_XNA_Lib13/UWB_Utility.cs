// Stand-in for UWBGL_XNA_Lib13's UWB_Utility, which no registry serves. This program has no status
// area, so echoToStatusArea writes the line to the console.
using System;

namespace UWBGL_XNA_Lib13
{
    public static class UWB_Utility
    {
        private static Random sRandom = new Random();

        // A uniform number from min to max.
        public static float UWB_RandomNumber(float min, float max)
        {
            return min + (float)sRandom.NextDouble() * (max - min);
        }

        public static void echoToStatusArea(string msg)
        {
            Console.WriteLine(msg);
        }
    }
}
