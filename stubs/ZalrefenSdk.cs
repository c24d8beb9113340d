// Stand-in for the game's ad SDK: no ad network runs here, and a loaded video shown counts as watched to the end.
using UnityEngine;

public class ZalrefenSdk {
	public static ZalrefenSdk Instance = new ZalrefenSdk ();
	public AdMob adMob = new AdMob ();

	public void HideBanner () {
		Debug.Log ("Banner hidden");
	}

	public void ShowNative () {
		Debug.Log ("Native ad shown");
	}
}

public class AdMob {
	public bool Rewardsuccess;
	public RewardBasedVideo rewardBasedVideo = new RewardBasedVideo ();
}

public class RewardBasedVideo {
	public bool Loaded = true;

	public bool IsLoaded () {
		return Loaded;
	}

	public void Show () {
		if (Loaded)
			ZalrefenSdk.Instance.adMob.Rewardsuccess = true;
	}
}
