// Stand-in for the Umeng analytics SDK: each call prints what it would report.
using System;

namespace Umeng
{
    public static class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Console.WriteLine("Umeng.Analytics.StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")"); }
        public static void SetLogEnabled(bool value) { Console.WriteLine("Umeng.Analytics.SetLogEnabled(" + value + ")"); }
    }

    public static class GA
    {
        public static void StartLevel(string level) { Console.WriteLine("Umeng.GA.StartLevel(" + level + ")"); }
    }
}
