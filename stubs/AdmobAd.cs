// Stand-in for the ad service: counts interstitial requests; no ad is loaded or shown.
public class AdmobAd
{
	static AdmobAd instance;

	public int interstitialRequests;

	public static AdmobAd Instance()
	{
		if (instance == null)
		{
			instance = new AdmobAd();
		}
		return instance;
	}

	public void LoadInterstitialAd(bool flag)
	{
		interstitialRequests++;
	}
}
