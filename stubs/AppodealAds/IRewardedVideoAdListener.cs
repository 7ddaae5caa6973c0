/*
 * Part of the plain stand-in for the ad SDK (no ad network can be had here): the callback that
 * an object implements to hear that a rewarded video was watched to its end.
 */
namespace AppodealAds.Unity.Common {

	public interface IRewardedVideoAdListener {
		void onRewardedVideoFinished(double amount, string name);
	}

}
