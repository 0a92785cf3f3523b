// Stand-in for the Google Mobile Ads plug-in: there is no ad network here, so a load succeeds at
// once and any other call prints "ad CLASS.METHOD".
using System;

namespace GoogleMobileAds.Api {

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public enum AdPosition {
		Top
	}

	/// <summary>
	/// What a banner and an interstitial share.
	/// </summary>
	public class AdView {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;
		protected bool loaded;

		public void LoadAd (AdRequest request) {
			loaded = true;
			if (AdLoaded != null) {
				AdLoaded (this, EventArgs.Empty);
			}
		}

		public void Show () {
			Console.WriteLine ("ad " + GetType ().Name + ".Show");
		}

		public void Destroy () {
			Console.WriteLine ("ad " + GetType ().Name + ".Destroy");
		}
	}

	public class BannerView : AdView {
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {}
	}

	public class InterstitialAd : AdView {
		public InterstitialAd (string adUnitId) {}

		public bool IsLoaded () {
			return loaded;
		}
	}
}
