using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's ads on the "ForAdd" object, kept through level loads: top and bottom banners,
/// interstitials and rewarded videos from the ad network. When a shown ad closes after a screen's
/// FreeCoin_Click set its flag, the flag is cleared and the free coins are credited.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public const int FreeCoins = 500;

	// Set to 1 by Choose_Level, Choose_Gun and Weapon_Store just before they show a free-coin ad.
	static readonly string[] FreeCoinFlags = { "ChooseLevelFreeCoin", "Choose_Gun_FreeCoin", "Weapon_Store_FreeCoin" };

	BannerView Banner_Top,Banner_Bottom;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		Banner_Top = new BannerView(AdPosition.Top);
		Banner_Bottom = new BannerView(AdPosition.Bottom);
	}

	public void showB() { Banner_Top.Show (); }
	public void showB_bottom() { Banner_Bottom.Show (); }
	public void HideBannerAds() { Banner_Top.Hide (); }
	public void HideBannerAds_bottom() { Banner_Bottom.Hide (); }

	public void showI() {
		InterstitialAd interstitial = new InterstitialAd();
		interstitial.OnAdClosed += (sender, args) => AdClosed ();
		interstitial.Show ();
	}

	public void showIV() {
		RewardedAd video = new RewardedAd();
		video.OnAdClosed += (sender, args) => AdClosed ();
		video.Show ();
	}

	void AdClosed() {
		foreach(string flag in FreeCoinFlags)
		{
			if(PlayerPrefs.GetInt(flag)==1)
			{
				PlayerPrefs.SetInt(flag,0);
				PlayerPrefs.SetInt("reword",PlayerPrefs.GetInt("reword")+FreeCoins);
				PrintCoin ();
			}
		}
	}

	// Shows the new balance on whichever of the three screens is open.
	void PrintCoin() {
		Choose_Level level = FindObjectOfType<Choose_Level>();
		Choose_Gun gun = FindObjectOfType<Choose_Gun>();
		Weapon_Store store = FindObjectOfType<Weapon_Store>();
		if(level) level.PrintCoin ();
		if(gun) gun.PrintCoin ();
		if(store) store.PrintCoin ();
	}
}
