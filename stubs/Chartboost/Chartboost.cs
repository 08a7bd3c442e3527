// Stand-in for the Chartboost ad service, which can't be had here: a request for an ad is only logged.
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public class Chartboost {
		public static void showInterstitial(CBLocation location) {
			Debug.Log("[Chartboost] interstitial asked for at " + location);
		}
	}
}
