// Stand-in for the game's ad service, which is not rebuilt: no ad is fetched or shown, each call
// prints one line saying which ad it would show or remove.
using System;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void DestroyNativeLargeTopLeft ()
	{
		Console.WriteLine("ad: would remove the large native ad, top left");
	}

	public void DestroyNativeLargeTopRight ()
	{
		Console.WriteLine("ad: would remove the large native ad, top right");
	}

	public void DestroyNativeSmallTopCentre ()
	{
		Console.WriteLine("ad: would remove the small native ad, top centre");
	}

	public void DestroyNativeSmallTopLeft ()
	{
		Console.WriteLine("ad: would remove the small native ad, top left");
	}

	public void DestroyNativeSmallTopRight ()
	{
		Console.WriteLine("ad: would remove the small native ad, top right");
	}

	public void ShownativeaddLargeTopLeft ()
	{
		Console.WriteLine("ad: would show the large native ad, top left");
	}

	public void ShownativeaddLargeTopRight ()
	{
		Console.WriteLine("ad: would show the large native ad, top right");
	}

	public void ShownativeaddsmallTopCentre ()
	{
		Console.WriteLine("ad: would show the small native ad, top centre");
	}

	public void ShownativeaddsmallTopLeft ()
	{
		Console.WriteLine("ad: would show the small native ad, top left");
	}

	public void ShownativeaddsmallTopRight ()
	{
		Console.WriteLine("ad: would show the small native ad, top right");
	}

	public void ShowInterstitial ()
	{
		Console.WriteLine("ad: would show an interstitial ad");
	}

	public void ShowAppLovin ()
	{
		Console.WriteLine("ad: would show an AppLovin ad");
	}

	public void ShowAppLovinStartapp ()
	{
		Console.WriteLine("ad: would show an AppLovin or Startapp ad");
	}

	public void ShowUnityAdmobApplovin ()
	{
		Console.WriteLine("ad: would show a Unity, AdMob or AppLovin ad");
	}

	public void ShowUnityHeyzappApplovinAdmob ()
	{
		Console.WriteLine("ad: would show a Unity, Heyzap, AppLovin or AdMob ad");
	}
}
