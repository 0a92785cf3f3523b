// Stand-in for the Chartboost plug-in: there is no ad network here, so each call prints
// "ad CBBinding.METHOD".
using System;

namespace Chartboost {

	public class CBBinding {
		public static void init (string appId, string appSignature) {
			Console.WriteLine ("ad CBBinding.init");
		}

		public static void cacheInterstitial (string location) {
			Console.WriteLine ("ad CBBinding.cacheInterstitial");
		}

		public static void showInterstitial (string location) {
			Console.WriteLine ("ad CBBinding.showInterstitial");
		}
	}
}
