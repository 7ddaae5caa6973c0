/*
 * Callbacks that an object implements to hear when a banner ad loads, fails to load, is shown or
 * is clicked.
 */
namespace AppodealAds.Unity.Common {

	public interface IBannerAdListener {
		void onBannerLoaded();
		void onBannerFailedToLoad();
		void onBannerShown();
		void onBannerClicked();
	}

}
