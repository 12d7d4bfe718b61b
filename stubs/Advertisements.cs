// Stand-in for the ad network's client (UnityEngine.Advertisements): no ad is fetched or shown; each call
// that ADManager makes is written to the engine's log.

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Show () {
			Engine.Write ("ads: interstitial shown");
		}

		public static void ShowBanner (int position) {
			Engine.Write ("ads: banner shown at position " + position);
		}

		public static void HideBanner () {
			Engine.Write ("ads: banner hidden");
		}
	}
}
