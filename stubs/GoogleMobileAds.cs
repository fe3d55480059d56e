// Stand-in for the Google Mobile Ads service, which is not rebuilt: there is no ad network, and
// each call prints one line with its unit id.
using System;

namespace GoogleMobileAds.Api {
	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string unit;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			unit = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("Ad load " + unit);
		}

		public void Show() {
			Console.WriteLine("Ad show " + unit);
		}

		public void Hide() {
			Console.WriteLine("Ad hide " + unit);
		}

		public void Destroy() {
			Console.WriteLine("Ad destroy " + unit);
		}
	}

	public class InterstitialAd {
		string unit;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			unit = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
			Console.WriteLine("Ad load " + unit);
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Console.WriteLine("Ad show " + unit);
		}

		public void Destroy() {
			Console.WriteLine("Ad destroy " + unit);
		}
	}
}
