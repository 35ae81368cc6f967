// Stand-ins of the ad SDKs that the scripts call, not the SDKs themselves: each call prints one
// line, `ad NAME`, and returns. No ad network is reached and no ad is shown.
using System;

public static class AdNetwork {
	public static void loadAdNetwork () {
		Console.WriteLine ("ad AdNetwork.loadAdNetwork");
	}
}

public static class LeadBoltWrapper {
	public static void LoadInterstitial () {
		Console.WriteLine ("ad LeadBoltWrapper.LoadInterstitial");
	}
}

public static class AdMob {
	public static void StartAdMob () {
		Console.WriteLine ("ad AdMob.StartAdMob");
	}

	public static void showInterstitial () {
		Console.WriteLine ("ad AdMob.showInterstitial");
	}
}

public static class HZInterstitialAd {
	public static void show (string tag) {
		Console.WriteLine ("ad HZInterstitialAd.show");
	}
}

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class CBExternal {
		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("ad ChartboostSDK.CBExternal.showInterstitial");
		}
	}
}
