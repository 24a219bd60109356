// Stand-in for the AdMob plugin's banner, an ad service that is not rebuilt: it shows no ad and
// only reports what it was asked for.
using System;

public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string testDevice, float refreshRate)
	{
		Console.WriteLine("ad banner: " + publisherId + ", test device " + testDevice + ", every " + refreshRate + " s (stand-in: no ad is shown)");
	}
}
