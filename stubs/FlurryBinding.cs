// Plain stand-in for the analytics plug-in, not the service: it prints each event. The game keeps
// analytics switched off, so nothing calls it at run time.
using System.Collections.Generic;

public static class FlurryBinding
{
	public static void logEvent(string eventName, bool isTimed)
	{
		System.Console.WriteLine("[analytics] " + eventName);
	}
	
	public static void logEventWithParameters(string eventName, Dictionary<string, string> parameters, bool isTimed)
	{
		System.Console.WriteLine("[analytics] " + eventName + " " + string.Join(", ", parameters));
	}
}
