// Stand-in for the Admofi ads plug-in: prints one line per call, shows no ad.
using UnityEngine;

public enum AdmofiAdPlacement { BottomCenter }

public static class AdmofiAndroid
{
	public static void createBanner(string adUnitId, AdmofiAdPlacement placement)
	{
		EngineHost.Print("[ads] banner created at " + placement);
	}
}
