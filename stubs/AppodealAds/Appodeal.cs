/*
 * A plain stand-in for the ad SDK: no ad network can be had here. Initializing loads each asked
 * ad type at once; showing a banner calls the banner-shown callback, and playing a rewarded video
 * calls the finished callback. Each ad shown or hidden is written with Debug.Log. The permission
 * requests are answered as granted (0).
 */
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Api {

	public static class Appodeal {
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int BANNER_BOTTOM = 4;
		public const int REWARDED_VIDEO = 8;

		private static int loaded;
		private static IBannerAdListener bannerListener;
		private static IRewardedVideoAdListener rewardedVideoListener;

		public static void initialize(string appKey, int adTypes) {
			loaded |= adTypes;
			if ((adTypes & BANNER) != 0 && bannerListener != null) {
				bannerListener.onBannerLoaded();
			}
		}

		public static bool isLoaded(int adType) {
			return (loaded & adType) == adType;
		}

		public static bool show(int adType) {
			if (adType == BANNER_BOTTOM) {
				if (!isLoaded(BANNER)) return false;
				Debug.Log("Ad: banner shown");
				if (bannerListener != null) bannerListener.onBannerShown();
				return true;
			}
			if (!isLoaded(adType)) return false;
			if (adType == INTERSTITIAL) {
				Debug.Log("Ad: interstitial shown");
			} else if (adType == REWARDED_VIDEO) {
				Debug.Log("Ad: rewarded video shown");
				if (rewardedVideoListener != null) rewardedVideoListener.onRewardedVideoFinished(1, "reward");
			}
			return true;
		}

		public static void hide(int adType) {
			if (!isLoaded(BANNER)) return;
			Debug.Log("Ad: banner hidden");
		}

		public static void setBannerCallbacks(IBannerAdListener listener) {
			bannerListener = listener;
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) {
			rewardedVideoListener = listener;
		}

		public static void requestAndroidMPermissions(IPermissionGrantedListener listener) {
			listener.writeExternalStorageResponse(0);
			listener.accessCoarseLocationResponse(0);
		}
	}

}
