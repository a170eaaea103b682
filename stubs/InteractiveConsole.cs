// Stand-in for the Facebook sign-in (InteractiveConsole of the Facebook SDK): prints one line per call, signs no one in.
using UnityEngine;

public class InteractiveConsole
{
	static InteractiveConsole instance = new InteractiveConsole();

	public static InteractiveConsole SharedInstance
	{
		get { return instance; }
	}

	public void CallFBInit()
	{
		EngineHost.Print("[facebook] init");
	}
}
