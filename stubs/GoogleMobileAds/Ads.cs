// Stand-in for the mobile ad network's client (GoogleMobileAds.Api): a plain replacement written
// from what GoogleMobileAdsDemoScript calls. No network: each ad tells the host what it shows
// through Engine.Report. Not the network's code.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class BannerView
	{
		readonly AdPosition position;
		public BannerView(AdPosition position) { this.position = position; }
		public void Show() { Engine.Report("ad: " + position + " banner shown"); }
		public void Hide() { Engine.Report("ad: " + position + " banner hidden"); }
	}

	/// <summary>Once shown, it reports at once that the user closed it.</summary>
	public class InterstitialAd
	{
		public event EventHandler OnAdClosed;
		protected virtual string What { get { return "interstitial shown"; } }
		public void Show()
		{
			Engine.Report("ad: " + What + ", closed");
			if (OnAdClosed != null)
				OnAdClosed(this, EventArgs.Empty);
		}
	}

	/// <summary>Once shown, it reports at once that it rewarded the user, then that it closed.</summary>
	public class RewardedAd : InterstitialAd
	{
		protected override string What { get { return "rewarded video shown, rewarded"; } }
	}
}
