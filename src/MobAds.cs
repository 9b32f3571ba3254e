/*
 * Creates one banner view in Awake and holds it in bannerView.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class MobAds : MonoBehaviour {

	public BannerView bannerView;

	void Awake () {
		bannerView = new BannerView ();
	}
}
