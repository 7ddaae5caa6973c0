/*
 * Callbacks that receive the integer results of the storage and coarse-location permission
 * requests.
 */
using UnityEngine;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common {
	public interface IPermissionGrantedListener {
		void writeExternalStorageResponse (int result);
		void accessCoarseLocationResponse (int result);
	}
}
