// Stand-in for the ad service, which can't be had here: no ad is shown; each call prints one line
// that names the placement asked for.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	void Ask ([CallerMemberName] string placement = "")
	{
		Console.WriteLine ("ad " + placement + " (stand-in: no ad shown)");
	}

	public void ShowInterstitial () { Ask (); }
	public void ShowUnityAdd () { Ask (); }
	public void ShowUnityAddAndAdmob () { Ask (); }
	public void ShowHeyzappAmob () { Ask (); }
	public void ShownativeaddLargeTopLeft () { Ask (); }
	public void ShownativeaddLargeTopRight () { Ask (); }
	public void ShownativeaddsmallBottomRight () { Ask (); }
	public void ShownativeaddsmallBottomCentre () { Ask (); }
	public void DestroyNativeLargeTopLeft () { Ask (); }
	public void DestroyNativeLargeTopRight () { Ask (); }
	public void DestroyNativeSmallBottomRight () { Ask (); }
	public void DestroyNativeSmallBottomCentre () { Ask (); }
}
