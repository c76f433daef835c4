/*
 * Asks Android's package manager, through the current Unity activity, whether a package has a
 * launch intent.
 */
using UnityEngine;

public static class UtilitiesOs {
	public static bool IsAppInstalled(string appName) {
		AndroidJavaObject launchIntent = null;
		try{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
			launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", appName);
		} catch(System.Exception e){
			Debug.LogError(e.Message);
		}
		// Returns false both when the package has no launch intent and when any call above threw.
		return launchIntent != null;
	}
}
