// Stand-in for the ad service's banner: there is no ad network here, Show() only says so.
namespace GoogleMobileAds.Api {

	public class BannerView {
		public void Show() { UnityEngine.Engine.Out.WriteLine("banner shown"); }
	}
}
