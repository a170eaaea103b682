// Stand-in for the Flurry analytics plug-in: prints one line per call.
using UnityEngine;

public static class FlurryAndroid
{
	public static void onStartSession(string apiKey, bool enableLogging, bool captureUncaughtExceptions)
	{
		EngineHost.Print("[analytics] session start");
	}

	public static void logEvent(string eventName)
	{
		EngineHost.Print("[analytics] event: " + eventName);
	}

	public static void onEndSession()
	{
		EngineHost.Print("[analytics] session end");
	}
}
