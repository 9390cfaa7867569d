// Stand-in for an ad network's interstitial (not rebuilt here): the component on GameObjectAds that
// receives showAdMobIntertitial and reports the interstitial it shows.
using UnityEngine;

public class InterstitialAds : MonoBehaviour
{
	public int shown;

	void showAdMobIntertitial()
	{
		shown++;
		Engine.Print("interstitial ad shown");
	}
}
