// Stand-in for the analytics service the game reports to: each event is printed.
using System;
using System.Collections.Generic;
using System.Linq;

public static class Analytics
{
    public static void LogEvent(string eventName)
    {
        LogEvent(eventName, null);
    }

    public static void LogEvent(string eventName, Dictionary<string, object> parameters)
    {
        Console.WriteLine("[analytics] " + eventName +
                          (parameters == null ? "" : " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))));
    }
}
