/*
 * The game's one door to the ad SDK, kept across scenes: Init starts the SDK for banners,
 * interstitials and rewarded videos and registers this object for its callbacks. BannerVisible
 * follows the banner callbacks, and RewardedVideoFinished is raised when a rewarded video ends,
 * until ButtonPlayVideo counts it and lowers it.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class AppodealAdsController : MonoBehaviour, IBannerAdListener, IPermissionGrantedListener, IRewardedVideoAdListener
{
	public static AppodealAdsController instance;

	// The app's key is set on the scene's object, not in the code.
	[SerializeField]
	private string appKey;

	private bool bannerVisible, rewardedVideoFinished;

	public bool BannerVisible { get => bannerVisible; }

	public bool RewardedVideoFinished { get => rewardedVideoFinished; set => rewardedVideoFinished = value; }

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}

		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void Init()
	{
		Appodeal.requestAndroidMPermissions(this);
		Appodeal.setBannerCallbacks(this);
		Appodeal.setRewardedVideoCallbacks(this);
		Appodeal.initialize(appKey, Appodeal.BANNER | Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
	}

	public void showBanner()
	{
		Appodeal.show(Appodeal.BANNER_BOTTOM);
	}

	public void hideBanner()
	{
		Appodeal.hide(Appodeal.BANNER);
		bannerVisible = false;
	}

	public void showInterstitial()
	{
		Appodeal.show(Appodeal.INTERSTITIAL);
	}

	public void showRewardedVideo()
	{
		Appodeal.show(Appodeal.REWARDED_VIDEO);
	}

	public bool IsLoaded()
	{
		return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
	}

	#region Callbacks

	public void onBannerLoaded()
	{
	}

	public void onBannerFailedToLoad()
	{
		bannerVisible = false;
	}

	public void onBannerShown()
	{
		bannerVisible = true;
	}

	public void onBannerClicked()
	{
	}

	public void onRewardedVideoFinished(double amount, string name)
	{
		rewardedVideoFinished = true;
	}

	public void writeExternalStorageResponse(int result)
	{
		Debug.Log("writeExternalStorageResponse = " + result);
	}

	public void accessCoarseLocationResponse(int result)
	{
		Debug.Log("accessCoarseLocationResponse = " + result);
	}

	#endregion Callbacks
}
